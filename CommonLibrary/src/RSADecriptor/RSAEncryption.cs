using System;
using System.Numerics;
using System.Security.Cryptography;

namespace CommonLibrary.RSADecriptor
{
    /// <summary>
    /// Undoes, with the public key, what was done with the private key: m = c^e mod n, then the
    /// PKCS#1 type 1 padding is removed.
    /// </summary>
    public class RSAEncryption
    {
        /// <summary>
        /// Both stay zero until a key is loaded, and PublicDecryption throws until then.
        /// </summary>
        private BigInteger modulus;
        private BigInteger exponent;

        /// <summary>
        /// Takes a key in the RSAKeyValue XML form that PPKeyGenerator writes.
        /// </summary>
        public void LoadPublicFromString(string xml)
        {
            using (RSACryptoServiceProvider provider = new RSACryptoServiceProvider())
            {
                provider.FromXmlString(xml);
                // Passing false exports only the modulus and exponent.
                RSAParameters parameters = provider.ExportParameters(false);
                modulus = FromBigEndian(parameters.Modulus);
                exponent = FromBigEndian(parameters.Exponent);
            }
        }

        public byte[] PublicDecryption(byte[] data)
        {
            BigInteger value = FromBigEndian(data);
            // A value at or above the modulus cannot be a valid block.
            if (modulus.IsZero || value >= modulus)
            {
                throw new CryptographicException("Bad data.");
            }
            byte[] block = BigInteger.ModPow(value, exponent, modulus).ToByteArray();
            Array.Reverse(block);
            // ToByteArray drops the leading 00 of the block: a padded block starts with 01 FF .. FF 00.
            int start = block[0] == 0 ? 1 : 0;
            if (block[start] != 1)
            {
                throw new CryptographicException("Bad padding.");
            }
            // Everything after the first zero past the marker is returned; for example, 01 FF FF
            // 00 41 42 yields 41 42.
            int separator = Array.IndexOf(block, (byte)0, start);
            if (separator < 0)
            {
                throw new CryptographicException("Bad padding.");
            }
            // A separator in the last byte gives an empty array.
            byte[] result = new byte[block.Length - separator - 1];
            Array.Copy(block, separator + 1, result, 0, result.Length);
            return result;
        }

        private static BigInteger FromBigEndian(byte[] bytes)
        {
            // BigInteger reads little-endian two's complement, so the extra top zero keeps the
            // value non-negative; big-endian 80 becomes 80 00, which is 128 rather than -128.
            byte[] little = new byte[bytes.Length + 1];
            for (int i = 0; i < bytes.Length; i++)
            {
                little[i] = bytes[bytes.Length - 1 - i];
            }
            return new BigInteger(little);
        }
    }
}
