using System.Security.Cryptography;
using System.Text;

namespace CommonLibrary
{
    public static class StringHash
    {
        /// <summary>
        /// The MD5 of the text's UTF-8 bytes, as lowercase hex.
        /// </summary>
        public static string GetMD5Hash(string text)
        {
            StringBuilder result = new StringBuilder();
            using (MD5 md5 = MD5.Create())
            {
                // Null text throws here.
                foreach (byte b in md5.ComputeHash(Encoding.UTF8.GetBytes(text)))
                {
                    // "x2" gives two digits per byte, so the result is always 32 characters.
                    result.Append(b.ToString("x2"));
                }
            }
            return result.ToString();
        }
    }
}
