/*
 * Reads and writes single string values in a Windows INI file through the kernel32 profile
 * functions, using the file path stored at construction.
 */
namespace Ini
{
    using System.Runtime.InteropServices;
    using System.Text;

    public class IniFile
    {
        /// <summary>
        /// Read on every call, so changing this public field redirects all later reads and writes.
        /// </summary>
        public string path;

        [DllImport("kernel32", EntryPoint="GetPrivateProfileString")]
        private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);
        [DllImport("kernel32", EntryPoint="WritePrivateProfileString")]
        private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);

        public IniFile(string INIPath)
        {
            this.path = INIPath;
        }

        public string IniReadValue(string Section, string Key)
        {
            StringBuilder retVal = new StringBuilder(0xff);
            // Passing an empty default makes a missing key or section come back as an empty
            // string, and the 255-character buffer caps how much of a value is returned.
            GetPrivateProfileString(Section, Key, "", retVal, 0xff, this.path);
            return retVal.ToString();
        }

        public void IniWriteValue(string Section, string Key, string Value)
        {
            WritePrivateProfileString(Section, Key, Value, this.path);
        }
    }
}
