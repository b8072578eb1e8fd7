using System;

namespace AlvaRix_002.Common
{
    /// <summary>
    /// 软件配置: the chosen IDE version and the last project path, kept in Config.ini beside the
    /// program.
    /// </summary>
    public class IniConfig
    {
        private IniFiles ini = new IniFiles(AppDomain.CurrentDomain.BaseDirectory + "Config.ini");

        public string GetIdeVersion()
        {
            return ini.IniReadValue("Config", "IdeVersion");
        }

        public void SetIdeVersion(string version)
        {
            ini.IniWriteValue("Config", "IdeVersion", version);
        }

        public string GetProjectmPath()
        {
            return ini.IniReadValue("Config", "ProjectPath");
        }

        public void SetProjectmPath(string path)
        {
            ini.IniWriteValue("Config", "ProjectPath", path);
        }
    }
}
