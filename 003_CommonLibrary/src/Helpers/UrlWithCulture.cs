using System;
using System.Diagnostics;
using System.Threading;

namespace CommonLibrary.Helpers
{
    /// <summary>
    /// The vendor's pages, under the home page and the current interface language.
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

        private static readonly string[] pages = { "", "support/", "purchase/", "rss.xml", "feedback/" };

        public static string GetUrl(UrlType type)
        {
            return string.Format("{0}/{1}/{2}", Constants.HomePage,
                Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName, pages[(int)type]);
        }

        public static void OpenUrl(UrlType type)
        {
            try
            {
                Process.Start(GetUrl(type));
            }
            catch (Exception ex)
            {
                Log.Write(ex, Log.LogLevels.Warning);
            }
        }
    }
}
