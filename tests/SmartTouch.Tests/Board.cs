using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Smart_Touch_2023_H1;
using Xunit;

namespace SmartTouch.Tests
{
	/// <summary>
	/// Test helpers: MainForm's members by name, and the board stand-in (stubs/Device/
	/// smarttouch_board.py) on a socat pty pair whose near end is the file COM7 in a fresh working
	/// folder, where the System.Management stand-in lists it and Mono opens it.
	/// </summary>
	static class Ui
	{
		const BindingFlags All = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

		// Lays out the names under which the code opens a chip's .SET file, whichever test comes first.
		// The test host's BaseDirectory has no closing separator: the connect's BaseDirectory +
		// "SmartTouch\<chip>.SET" is here one literal file name, a copy; a head load's BaseDirectory +
		// "SmartTouch//<chip>.SET" names "<bin>SmartTouch", here a link to <bin>/SmartTouch.
		static Ui()
		{
			string dir = AppDomain.CurrentDomain.BaseDirectory;
			foreach (string set in Directory.GetFiles(Path.Combine(dir, "SmartTouch"), "*.SET"))
			{
				File.Copy(set, dir + "SmartTouch\\" + Path.GetFileName(set), true);
			}
			if (!dir.EndsWith("/") && !Directory.Exists(dir + "SmartTouch"))
			{
				Process.Start(new ProcessStartInfo("ln", "-s \"" + dir + "/SmartTouch\" \"" + dir + "SmartTouch\"") { UseShellExecute = false }).WaitForExit();
			}
		}

		public static MainForm Start()
		{
			MainForm f = new MainForm { StartPosition = FormStartPosition.Manual, Location = new System.Drawing.Point(0, 0) };
			f.Show();
			Application.DoEvents();
			return f;
		}

		public static T Get<T>(this MainForm f, string name) => (T)typeof(MainForm).GetField(name, All).GetValue(f);

		public static object Call(this MainForm f, string name, params object[] args) => typeof(MainForm).GetMethod(name, All).Invoke(f, args);

		public static void Handle(this MainForm f, string handler) => f.Call(handler, null, EventArgs.Empty);

		public static void PumpUntil(Func<bool> done, int ms = 5000)
		{
			Stopwatch sw = Stopwatch.StartNew();
			while (!done() && sw.ElapsedMilliseconds < ms)
			{
				Application.DoEvents();
				Thread.Sleep(5);
			}
			Assert.True(done(), "timed out");
		}

		/// <summary>Lists the ports, picks COM7 at 115200 and opens it.</summary>
		public static void OpenCom7(this MainForm f)
		{
			f.Call("CbB_Uart_Port_MouseClick", null, null);
			ComboBox port = f.Get<ComboBox>("CbB_Uart_Port");
			port.SelectedItem = "COM7(USB Serial Port)";
			f.Get<ComboBox>("CbB_BaudRate").SelectedItem = "115200";
			f.Handle("BT_OpenUart_Click");
		}
	}

	sealed class Board : IDisposable
	{
		readonly string previous = Directory.GetCurrentDirectory();
		readonly string dir = Path.Combine(Path.GetTempPath(), "smarttouch-" + Guid.NewGuid().ToString("N"));
		readonly Process socat;
		readonly Process board;

		/// <summary>A pty pair, with the stand-in started as chip on the far end unless chip is null.</summary>
		public Board(string chip, int pin = 16)
		{
			Directory.CreateDirectory(dir);
			Directory.SetCurrentDirectory(dir);
			string far = Path.Combine(dir, "far");
			socat = Process.Start(new ProcessStartInfo("socat", "pty,raw,echo=0,link=COM7 pty,raw,echo=0,link=" + far) { UseShellExecute = false, WorkingDirectory = dir });
			for (int i = 0; i < 100 && !(File.Exists(far) && File.Exists(Path.Combine(dir, "COM7"))); i++)
			{
				Thread.Sleep(50);
			}
			if (chip != null)
			{
				string script = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs/Device/smarttouch_board.py"));
				board = Process.Start(new ProcessStartInfo("python3", "\"" + script + "\" \"" + far + "\" --chip " + chip + " --pin " + pin) { UseShellExecute = false });
				Thread.Sleep(300);
			}
		}

		public void Dispose()
		{
			foreach (Process p in new[] { board, socat })
			{
				if (p == null) continue;
				p.Kill();
				p.WaitForExit();
			}
			Directory.SetCurrentDirectory(previous);
			Directory.Delete(dir, true);
		}
	}
}
