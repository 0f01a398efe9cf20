namespace CommonLibrary.Translator
{
    public static class StringFirstUpper
    {
        public static string ToFirstUpper(string text)
        {
            // Only the first character changes, using the current culture. Null and empty input
            // are returned unchanged.
            return string.IsNullOrEmpty(text) ? text : char.ToUpper(text[0]) + text.Substring(1);
        }
    }
}
