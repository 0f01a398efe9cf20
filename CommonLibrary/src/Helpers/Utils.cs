using System;
using System.Text;

namespace CommonLibrary
{
    public static class Utils
    {
        private static readonly string[] units = { "B", "KB", "MB", "GB", "TB" };
        private static readonly Random random = new Random();

        /// <summary>
        /// A size for people to read, e.g. 1536 gives "1.5 KB".
        /// </summary>
        public static string SizeToStr(long size)
        {
            double value = size;
            int unit = 0;
            // Stops at TB, so larger sizes stay in TB. A negative size skips the loop and shows in
            // B.
            while (value >= 1024 && unit < units.Length - 1)
            {
                value /= 1024;
                unit++;
            }
            // The decimal separator follows the current culture.
            return string.Format("{0:0.##} {1}", value, units[unit]);
        }

        /// <summary>
        /// A random string of the given length made of the given characters.
        /// </summary>
        public static string GenerateString(string chars, int length)
        {
            StringBuilder result = new StringBuilder(length);
            // Random is not thread-safe, so all callers share it under this lock.
            lock (random)
            {
                for (int i = 0; i < length; i++)
                {
                    // Empty chars with a positive length throws.
                    result.Append(chars[random.Next(chars.Length)]);
                }
            }
            return result.ToString();
        }
    }
}
