using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace AlvaRix.Common
{
    /// <summary>
    /// Reads and writes an .ini file ("[Section]" lines, then "Key=Value" lines) in managed code.
    /// Section and key names match without regard to case; a missing file, section or key reads
    /// as "". Writing replaces the key's line, or adds the key (and its section) at the end.
    /// </summary>
    public class IniFiles
    {
        public string inipath;

        public IniFiles(string INIPath)
        {
            inipath = INIPath;
        }

        public string IniReadValue(string Section, string Key)
        {
            if (!File.Exists(inipath))
                return "";
            List<string> lines = new List<string>(File.ReadAllLines(inipath, Encoding.Default));
            int index = FindKey(lines, Section, Key, out _);
            if (index < 0)
                return "";
            return lines[index].Substring(lines[index].IndexOf('=') + 1).Trim();
        }

        public void IniWriteValue(string Section, string Key, string Value)
        {
            List<string> lines = File.Exists(inipath)
                ? new List<string>(File.ReadAllLines(inipath, Encoding.Default))
                : new List<string>();
            string line = Key + "=" + Value;
            int sectionEnd;
            int index = FindKey(lines, Section, Key, out sectionEnd);
            if (index >= 0)
                lines[index] = line;
            else if (sectionEnd >= 0)
                lines.Insert(sectionEnd, line);
            else
            {
                lines.Add("[" + Section + "]");
                lines.Add(line);
            }
            string dir = Path.GetDirectoryName(Path.GetFullPath(inipath));
            Directory.CreateDirectory(dir);
            File.WriteAllLines(inipath, lines, Encoding.Default);
        }

        /// <summary>
        /// Index of the key's line in the section, or -1; sectionEnd is the index after the
        /// section's last key (-1 when the section is missing).
        /// </summary>
        private static int FindKey(List<string> lines, string section, string key, out int sectionEnd)
        {
            sectionEnd = -1;
            bool inSection = false;
            for (int i = 0; i < lines.Count; i++)
            {
                string text = lines[i].Trim();
                if (text.StartsWith("[") && text.EndsWith("]"))
                {
                    if (inSection)
                        return -1;
                    inSection = string.Equals(text.Substring(1, text.Length - 2).Trim(), section, StringComparison.OrdinalIgnoreCase);
                    if (inSection)
                        sectionEnd = i + 1;
                    continue;
                }
                if (!inSection || text.Length == 0)
                    continue;
                sectionEnd = i + 1;
                int eq = text.IndexOf('=');
                if (eq > 0 && string.Equals(text.Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase))
                    return i;
            }
            return -1;
        }
    }
}
