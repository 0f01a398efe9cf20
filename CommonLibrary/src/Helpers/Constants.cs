using System.Configuration;

namespace CommonLibrary.Helpers
{
    public static class Constants
    {
        /// <summary>
        /// The vendor's home page, from the program's configuration (appSettings "HomePage").
        /// </summary>
        public static readonly string HomePage = (ConfigurationManager.AppSettings["HomePage"] ?? string.Empty).TrimEnd('/');

        /// <summary>
        /// The home page as shown to the user, without its scheme.
        /// </summary>
        public static readonly string Address = HomePage.Contains("://") ? HomePage.Substring(HomePage.IndexOf("://") + 3) : HomePage;
    }
}
