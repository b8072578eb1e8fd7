using System;
using System.IO;

namespace AlvaRix.Common
{
    /// <summary>
    /// The program's own settings (language, project path, IDE choice), kept in
    /// Config\Config.ini beside AlvaRix.exe.
    /// </summary>
    public class IniConfig
    {
        private const string Section = "Setting";
        private readonly IniFiles ini = new IniFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config", "Config.ini"));

        /// <summary>True for Chinese, false for English (the default).</summary>
        public bool GetLanguage()
        {
            return ini.IniReadValue(Section, "Language") == "zh-cn";
        }

        public void SetLanguage(bool zh)
        {
            ini.IniWriteValue(Section, "Language", zh ? "zh-cn" : "en-us");
        }

        public string GetProjectmPath()
        {
            return ini.IniReadValue(Section, "ProjectPath");
        }

        public void SetProjectmPath(string path)
        {
            ini.IniWriteValue(Section, "ProjectPath", path);
        }

        /// <summary>Whether the newest local IDE is used; stored as "True"/"False".</summary>
        public bool GetIdeSetting()
        {
            bool enable;
            return bool.TryParse(ini.IniReadValue(Section, "IdeNew"), out enable) && enable;
        }

        public void SetIdeSetting(string enable)
        {
            ini.IniWriteValue(Section, "IdeNew", enable);
        }

        public string GetIdeVersion()
        {
            return ini.IniReadValue(Section, "IdeVersion");
        }

        public void SetIdeVersion(string version)
        {
            ini.IniWriteValue(Section, "IdeVersion", version);
        }
    }

    /// <summary>
    /// Settings handed to the tools in Asserts\Tools (T_Watch, Smart_Touch): the language.
    /// </summary>
    public class IniTools
    {
        private readonly IniFiles ini = new IniFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Asserts", "Tools", "Tools.ini"));

        public void SetLanguage(bool zh)
        {
            ini.IniWriteValue("Setting", "Language", zh ? "zh-cn" : "en-us");
        }
    }
}
