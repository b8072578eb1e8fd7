using System.Collections.Generic;
using System.IO;

namespace AlvaRix.Common
{
    /// <summary>
    /// The IDE versions installed under C:\SYLEDEX_Tool: each subfolder that holds "FPPA IDE.exe"
    /// and whose name starts with a version of at least 0.9 (e.g. "0.91K4"), newest first.
    /// </summary>
    public static class LocalIde
    {
        public const string ToolPath = @"C:\SYLEDEX_Tool";

        public static List<string> GetLocalIDE()
        {
            var ides = new List<string>();
            if (!Directory.Exists(ToolPath))
                return ides;
            foreach (string dir in Directory.GetDirectories(ToolPath))
            {
                string name = Path.GetFileName(dir);
                double version;
                if (File.Exists(Path.Combine(dir, "FPPA IDE.exe")) && name.Length >= 4
                    && double.TryParse(name.Substring(0, 4), out version) && version >= 0.9)
                    ides.Add(name);
            }
            ides.Sort((a, b) => string.CompareOrdinal(b, a));
            return ides;
        }
    }
}
