/*
 * Reads and writes single values in an INI-format file through the Windows profile-string
 * functions, with the path fixed at construction. Neither method creates the file: when there is
 * no file, writes do nothing and reads return the default. A read that finds no value writes the
 * default back, so the file collects every key asked for.
 */
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;
using System.IO;
using System.Windows.Forms;

namespace CommonLibrary.Translator
{
    /// <summary>
    /// 
    /// </summary>
    public class LanguageIni
    {
        [DllImport("kernel32", CharSet = CharSet.Unicode)]
        private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);
        [DllImport("kernel32", CharSet = CharSet.Unicode)]
        private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

        private string Path
        {
            get;
            set;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sPath"></param>
        public LanguageIni(string sPath)
        {
            Path = sPath;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="Section"></param>
        /// <param name="Key"></param>
        /// <param name="Value"></param>
        public void IniWriteValue(string Section, string Key, string Value)
        {
            // WritePrivateProfileString would create a missing file, so this check limits writes
            // to files that already exist.
            if (System.IO.File.Exists(Path))
            {
                WritePrivateProfileString(Section, Key, Value, this.Path);
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="Section"></param>
        /// <param name="Key"></param>
        /// <param name="Default"></param>
        /// <returns></returns>
        public string IniReadValue(string Section, string Key, string Default)
        {

            // A null or empty default skips the file entirely and is returned as it is.
            if (System.IO.File.Exists(Path) && !string.IsNullOrEmpty(Default))
            {
                if (Default.Length > 1024)
                {
                    Default = Default.Remove(1024);
                }
                StringBuilder temp = new StringBuilder(1024);
                // At most 1023 characters come back. A return of 0 means the key is missing or its
                // value is empty, and either way the default is written.
                int i = GetPrivateProfileString(Section, Key, "", temp, 1024, Path);
                if (i == 0)
                {
                    IniWriteValue(Section, Key, Default);
                }
                if (temp.Length > 0)
                {
                    return temp.ToString();
                }
                else
                {
                    return Default;
                }
            }
            else
            {
                return Default;
            }
        }
    }
}
