// Stand-in for the maker's utility library (QSoft): QSecurity, a reversible cipher keyed by a string.
using System;
using System.Security.Cryptography;
using System.Text;

namespace QSoft
{
    /// <summary>
    /// AES over the UTF-8 text, key and IV derived from the key string, Base64 output. The same
    /// text and key always give the same output, so stored values can be compared.
    /// </summary>
    public static class QSecurity
    {
        private static SymmetricAlgorithm Algo(string key)
        {
            Aes aes = Aes.Create();
            byte[] k = Encoding.UTF8.GetBytes(key ?? "");
            using (SHA256 sha = SHA256.Create())
                aes.Key = sha.ComputeHash(k);
            using (MD5 md5 = MD5.Create())
                aes.IV = md5.ComputeHash(k);
            aes.Mode = CipherMode.CBC;
            aes.Padding = PaddingMode.PKCS7;
            return aes;
        }

        public static string Cifra(string text, string key)
        {
            using (SymmetricAlgorithm a = Algo(key))
            using (ICryptoTransform t = a.CreateEncryptor())
            {
                byte[] b = Encoding.UTF8.GetBytes(text ?? "");
                return Convert.ToBase64String(t.TransformFinalBlock(b, 0, b.Length));
            }
        }

        /// <summary>The plain text, with result true; "" and false when text is not a Cifra of this key.</summary>
        public static string Decifra(string text, string key, out bool result)
        {
            result = false;
            try
            {
                byte[] b = Convert.FromBase64String(text ?? "");
                using (SymmetricAlgorithm a = Algo(key))
                using (ICryptoTransform t = a.CreateDecryptor())
                {
                    string plain = Encoding.UTF8.GetString(t.TransformFinalBlock(b, 0, b.Length));
                    result = true;
                    return plain;
                }
            }
            catch (FormatException) { }
            catch (CryptographicException) { }
            return "";
        }
    }
}
