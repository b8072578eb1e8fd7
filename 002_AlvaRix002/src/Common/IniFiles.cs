using System.Runtime.InteropServices;
using System.Text;

namespace AlvaRix_002.Common
{
    /// <summary>
    /// 读写ini文件. Section and key names are Chinese, so the Unicode profile functions are used.
    /// </summary>
    public class IniFiles
    {
        private readonly string path;

        [DllImport("kernel32", CharSet = CharSet.Unicode)]
        private static extern int WritePrivateProfileString(string section, string key, string val, string filePath);

        [DllImport("kernel32", CharSet = CharSet.Unicode)]
        private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

        public IniFiles(string iniPath)
        {
            path = iniPath;
        }

        public void IniWriteValue(string section, string key, string value)
        {
            WritePrivateProfileString(section, key, value, path);
        }

        /// <summary>
        /// A missing section or key reads as an empty string.
        /// </summary>
        public string IniReadValue(string section, string key)
        {
            StringBuilder temp = new StringBuilder(1024);
            GetPrivateProfileString(section, key, "", temp, temp.Capacity, path);
            return temp.ToString();
        }
    }
}
