using System.Text.RegularExpressions;

namespace CommonLibrary
{
    public static class HtmlRemoval
    {
        /// <summary>
        /// Replaces every HTML tag in the text with the given replacement.
        /// </summary>
        public static string HtmlReplace(string text, string replacement)
        {
            // A '<' with no later '>' is left in place; null text throws.
            return Regex.Replace(text, "<[^>]*>", replacement);
        }
    }
}
