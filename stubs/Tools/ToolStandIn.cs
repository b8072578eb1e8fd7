// Stand-in for the two outside programs that Smart Touch's download (BT_Download_Click) starts: the
// Windows shell "cmd.exe" and the vendor IDE "FPPA IDE.exe". layout.sh copies this one program under
// both names. Each appends what it is asked to Tools.log in the working folder: the IDE its arguments,
// the shell each command line it reads from its input. The shell then runs each line's program, as
// cmd would; a program that is not here (explorer) is only recorded.
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;

static class ToolStandIn
{
	static void Log(string name, string text) => File.AppendAllText("Tools.log", name + ": " + text + Environment.NewLine);

	static string Quote(string word) => "\"" + word + "\"";

	static void Main(string[] args)
	{
		string name = Path.GetFileName(Assembly.GetEntryAssembly().Location);
		if (!name.EndsWith("cmd.exe", StringComparison.OrdinalIgnoreCase))
		{
			Log("FPPA IDE.exe", string.Join(" ", args.Select(Quote)));
			return;
		}
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			Log("cmd.exe", line);
			string[] words = Regex.Matches(line, "\"([^\"]*)\"|\\S+").Cast<Match>()
				.Select(m => m.Groups[1].Success ? m.Groups[1].Value : m.Value).ToArray();
			try
			{
				Process.Start(new ProcessStartInfo(words[0], string.Join(" ", words.Skip(1).Select(Quote))) { UseShellExecute = false }).WaitForExit();
			}
			catch (System.ComponentModel.Win32Exception)
			{
			}
		}
	}
}
