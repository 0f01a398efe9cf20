using System;
using System.Diagnostics;
using CommonLibrary.Translator;

namespace CommonLibrary.Helpers
{
    /// <summary>
    /// The vendor's pages, under the home page and the interface language in use.
    /// </summary>
    public static class UrlWithCulture
    {
        public enum UrlType
        {
            Home,
            Support,
            Purshase,
            RSS,
            Feedback
        }

        /// <summary>
        /// Indexed by UrlType, so both must keep the same order and length.
        /// </summary>
        private static readonly string[] pages = { "", "support/", "purchase/", "rss.xml", "feedback/" };

        public static string GetUrl(UrlType type)
        {
            // For home page H and language L, Support gives "H/L/support/" and Home gives "H/L/".
            return string.Format("{0}/{1}/{2}", Constants.HomePage,
                LanguageSettings.GetSettings().InterfaceLanguage, pages[(int)type]);
        }

        public static void OpenUrl(UrlType type)
        {
            try
            {
                Process.Start(GetUrl(type));
            }
            catch (Exception ex)
            {
                // A failed launch is only logged, so the user sees nothing.
                Log.Write(ex, Log.LogLevels.Warning);
            }
        }
    }
}
