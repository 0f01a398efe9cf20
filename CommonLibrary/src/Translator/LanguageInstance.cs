/*
 * Picks the interface language, makes sure its translation file exists under a Languages folder
 * beside the executable, and translates strings through a LanguageIni on that file. Init takes the
 * saved InterfaceLanguage setting, or else the thread's UI culture code, and falls back to
 * LanguageSettings.defaultLanguage when no matching .lng file exists. It then creates the chosen
 * file with a header if needed and writes the choice back to the setting. Translate looks text up
 * by its MD5 hash in a section named after the product, so unseen strings are added to the file
 * with their source text. GetLanguages lists the codes of the .lng files present.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Threading;
using System.Globalization;

namespace CommonLibrary.Translator
{
    /// <summary>
    /// 
    /// </summary>
    public class LanguageInstance
    {
        private LanguageIni LanguageIni
        {
            get;
            set;
        }

        /// <summary>
        /// 
        /// </summary>
        public LanguageInstance()
        {
            Init();
        }

        /// <summary>
        /// 
        /// </summary>
        public void Init()
        {
            string culture = LanguageSettings.GetSettings().InterfaceLanguage;
            try
            {
                if (string.IsNullOrEmpty(culture))
                {
                    culture = Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName;
                }
                else
                {
                    // Applies only to the calling thread. An invalid name throws, and the empty
                    // catch keeps the stored string, which is still used for the file lookup
                    // below.
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo(culture);
                }
            }
            catch
            { }


            string path = string.Empty;
            string language = string.Empty;
            string dir = string.Empty;

            try
            {
                // For example, the setting "DE" with Languages\de.lng present selects "DE";
                // without that file the default language is used.
                if (IsExists(culture))
                {
                    language = culture;
                }
                else
                {
                    language = LanguageSettings.defaultLanguage;
                }
                dir = CreatePath();
                if (!string.IsNullOrEmpty(dir) && !string.IsNullOrEmpty(language))
                {
                    // path is left empty when dir or language is empty, which leaves the later
                    // file calls with no file to touch.
                    path = dir + System.IO.Path.DirectorySeparatorChar + CreateName(language);
                }

                // The file must exist beforehand because LanguageIni neither reads from nor writes
                // to a missing file.
                CheckFile(path);
            }
            catch { }

            LanguageSettings.GetSettings().InterfaceLanguage = language;
            // Runs even after an exception above; with an empty path, every Translate call then
            // returns its input unchanged.
            this.LanguageIni = new LanguageIni(path);

        }

        /// <summary>
        /// определяем наличие файла языка в характерном формате
        /// </summary>
        /// <param name="culture"></param>
        /// <returns></returns>
        private bool IsExists(string culture)
        {
            bool ret = false;
            if (!string.IsNullOrEmpty(culture))
            {
                try
                {
                    string path = CreatePath();
                    string language = CreateName(culture);
                    ret = System.IO.File.Exists(path + System.IO.Path.DirectorySeparatorChar + language);
                }
                catch { }
            }
            return ret;
        }

        /// <summary>
        /// добавление в путь директории для файлов перевода
        /// </summary>
        /// <returns></returns>
        private string CreatePath()
        {
            // The folder holding the executable. The Languages subfolder is appended and created
            // on demand, and any IO error propagates to the catch blocks in the callers.
            string path = System.Windows.Forms.Application.StartupPath;
            /*проверка на знак системыы*/
            if (!string.IsNullOrEmpty(path) && path.Length > 0 && path[path.Length - 1] != System.IO.Path.DirectorySeparatorChar)
            {
                path += System.IO.Path.DirectorySeparatorChar;
            }
            path += "Languages" + System.IO.Path.DirectorySeparatorChar;
            /*если директори нет*/
            if (!System.IO.Directory.Exists(path))
            {
                System.IO.Directory.CreateDirectory(path);
            }
            return path;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sLanguageName"></param>
        /// <returns></returns>
        private string CreateName(string sLanguageName)
        {
            string ret = "";
            if (!string.IsNullOrEmpty(sLanguageName))
            {
                // Lower-cased, with ".lng" added unless it is already present anywhere in the
                // name: "EN" gives "en.lng", while "sl.lng" stays as it is.
                string nm = sLanguageName.ToLower();
                if (nm.IndexOf(".lng") < 0)
                {
                    nm += ".lng";
                }
                ret = nm;
            }
            return ret;
        }

        /// <summary>
        /// создаем файл для перевода 
        /// </summary>
        /// <param name="sFullPath"></param>
        /// <returns></returns>
        private bool CheckFile(string sFullPath)
        {
            bool ret = false;
            try
            {
                /*если файла нет*/
                if (!string.IsNullOrEmpty(sFullPath) && !System.IO.File.Exists(sFullPath))
                {
                    // Written as UTF-16 with a byte-order mark, which the profile-string functions
                    // read as Unicode; the header line starts with '#'.
                    string s = string.Format("# Translation file, Created: [{0}]", DateTime.Now) + "\r\n\r\n";
                    System.IO.File.AppendAllText(sFullPath, s, Encoding.Unicode);
                }
                // Also true for an empty path, where nothing is done.
                ret = true;
            }
            catch { ret = false; }
            return ret;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sDefault"></param>
        /// <returns></returns>
        public string Translate(string sDefault)
        {
            // The product name is the INI section, so several programs sharing a file keep
            // separate entries; an empty name becomes "Unknown".
            string productName = System.Windows.Forms.Application.ProductName;
            if (string.IsNullOrEmpty(productName))
            {
                productName = "Unknown";
            }
            // Hashing gives a fixed-form key whatever the text holds, such as '=' or line breaks.
            // Any change to the source text yields a new key and a new entry.
            string identifier = StringHash.GetMD5Hash(sDefault);
            string ret = this.LanguageIni.IniReadValue(productName, identifier, sDefault);
            return ret;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        public List<string> GetLanguages()
        {
            List<string> ret = new List<string>();
            try
            {
                string path = CreatePath();
                if (System.IO.Directory.Exists(path))
                {
                    // Each name is lower-cased with ".lng" removed, so "RU.lng" gives "ru", and
                    // repeats are skipped. An error on one file is logged and the scan goes on.
                    foreach (string s in System.IO.Directory.GetFiles(path, "*.lng"))
                    {
                        if (!string.IsNullOrEmpty(s))
                        {
                            try
                            {
                                string FileName = new FileInfo(s).Name.ToLower().Replace(".lng", "");
                                if (!ret.Contains(FileName))
                                {
                                    ret.Add(FileName);
                                }
                            }
                            catch (Exception e)
                            {
                                Log.Write(e);
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                Log.Write(ex);
            }
            return ret;
        }
    }
}
