/*
 * Gives the rest of the program one shared translator and a set of language-name helpers.
 * Translate and GetInstance both go through the single LanguageInstance held in a static field, so
 * every caller sees settings or culture changes made through it. The name helpers turn a
 * two-letter ISO code into an English or native display name through CultureInfo, and return
 * "Unknown" whenever the lookup throws. GetCultureFromName goes the other way, from an English
 * name to a culture, and GetFlag maps a code to a bundled flag image.
 */
using System;
using System.Threading;
using System.Globalization;
using CommonLibrary.Translator;
using Properties = CommonLibrary.Properties;

/// <summary>
/// 
/// </summary>
public class Language
{
    /// <summary>
    /// 
    /// </summary>
    private static LanguageInstance languageInstance = new LanguageInstance();
    /// <summary>
    /// 
    /// </summary>
    /// <param name="sDefaultValue"></param>
    /// <returns></returns>
    public static string Translate(string sDefaultValue)
    {
        // The text is both the lookup source and the fallback: LanguageInstance.Translate hashes
        // it into a key and returns it unchanged when the language file has no entry for it.
        return languageInstance.Translate(sDefaultValue);
    }
    /// <summary>
    /// 
    /// </summary>
    /// <returns></returns>
    public static LanguageInstance GetInstance()
    {
        return languageInstance;
    }
    /// <summary>
    /// 
    /// </summary>
    /// <returns></returns>
    public static string GetCurrentLanguage()
    {
        string ret = "Unknown";
        // Reads the UI culture, whereas GetLanguageFromCulture defaults to the formatting culture,
        // and the two can differ. For example, a Slovenian UI gives "sl" and so "Slovenian".
        ret = Language.GetLanguageName(Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName);
        return ret;
    }
    /// <summary>
    /// 
    /// </summary>
    /// <param name="twoLetterISOLanguageName">en,sl,ru</param>
    /// <returns></returns>
    public static string GetLanguageFromCulture(string twoLetterISOLanguageName = null)
    {
        string ret = "Unknown";
        // Only null selects the current thread's formatting culture; an empty string is passed on
        // as it is.
        string culture = twoLetterISOLanguageName == null ? Thread.CurrentThread.CurrentCulture.TwoLetterISOLanguageName : twoLetterISOLanguageName;
        ret = Language.GetLanguageName(culture);
        return ret;
    }
    /// <summary>
    /// 
    /// </summary>
    /// <param name="twoLetterISOLanguageName"></param>
    /// <returns></returns>
    public static string GetLanguageName(string twoLetterISOLanguageName)
    {
        string ret = "Unknown";
        try
        {
            // An unknown or null code makes GetCultureInfo throw, and the empty catch keeps
            // "Unknown"; "en" gives "English".
            ret = CultureInfo.GetCultureInfo(twoLetterISOLanguageName).EnglishName;
        }
        catch { }
        return ret;
    }
    /// <summary>
    /// 
    /// </summary>
    /// <param name="twoLetterISOLanguageName"></param>
    /// <returns></returns>
    public static string GetLanguageNativeName(string twoLetterISOLanguageName)
    {
        string ret = "Unknown";
        try
        {
            ret = StringFirstUpper.ToFirstUpper(CultureInfo.GetCultureInfo(twoLetterISOLanguageName).NativeName);
        }
        catch { }
        return ret;
    }
    /// <summary>
    /// 
    /// </summary>
    /// <param name="language"></param>
    /// <returns></returns>
    public static CultureInfo GetCultureFromName(string language)
    {
        CultureInfo culture = null;
        // A linear, case-insensitive scan of every culture: the first culture whose EnglishName
        // matches wins, and no match returns null. A null language throws here, since nothing
        // catches it.
        foreach (CultureInfo info in CultureInfo.GetCultures(CultureTypes.AllCultures))
        {
            if (info.EnglishName.ToLower() == language.ToLower())
            {
                culture = info;
                break;
            }
        }

        return culture;
    }
    /// <summary>
    /// 
    /// </summary>
    /// <param name="twolettersiso"></param>
    /// <returns></returns>
    public static System.Drawing.Image GetFlag(string twolettersiso)
    {
        System.Drawing.Image img = Properties.Resources.Unknown;
        if (!string.IsNullOrEmpty(twolettersiso))
        {
            // Lower-casing lets "EN" match "en"; null, empty or unlisted codes keep the Unknown
            // image set above.
            switch (twolettersiso.ToLower())
            {
                case "en":
                    img = Properties.Resources.United_Kingdom_Great_Britain_;
                    break;
                case "sl":
                    img = Properties.Resources.Slovenia;
                    break;
                case "es":
                    img = Properties.Resources.Spain;
                    break;
                case "ru":
                    img = Properties.Resources.Russian_Federation;
                    break;
                // Both "cz" and "cs" select the Czech flag.
                case "cz":
                case "cs":
                    img = Properties.Resources.Czech_Republic;
                    break;
                case "sk":
                    img = Properties.Resources.Slovakia;
                    break;
                case "de":
                    img = Properties.Resources.Germany;
                    break;
                case "lv":
                    img = Properties.Resources.Latvia;
                    break;
                case "pl":
                    img = Properties.Resources.Poland;
                    break;
            }
        }
        return img;
    }
}
