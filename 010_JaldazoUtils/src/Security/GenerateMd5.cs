/*
 * Hashes text with MD5 under a chosen encoding, ASCII by default, and returns the 16-byte digest
 * as 32 lowercase hex characters.
 */
using System.Text;

namespace Jaldazo.Utils.Security {
    public static class GenerateMd5 {
        public static string DoGenerateMd5(string asciiClearText) {
            return DoGenerateMd5(asciiClearText, Encoding.ASCII);
        }
        public static string DoGenerateMd5(string clearText, Encoding encoding) {
            System.Security.Cryptography.MD5CryptoServiceProvider md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
            byte[] encryptedBytes = encoding.GetBytes(clearText);

            encryptedBytes = md5.ComputeHash(encryptedBytes);

            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < encryptedBytes.Length; i++) {
                // "x2" already gives two lowercase digits per byte, so a byte of 10 becomes "0a".
                sb.Append(encryptedBytes[i].ToString("x2").ToLower());
            }
            return sb.ToString();
        }
        public static string DoGenerateMd5FromASCII(string clearText) {
            return DoGenerateMd5(clearText, Encoding.ASCII);
        }
        public static string DoGenerateMd5FromUTF8(string clearText) {
            return DoGenerateMd5(clearText, Encoding.UTF8);
        }

        public static string GenerateNewsletterEmailHash(string email) {
            // Lowercasing makes emails that differ only in case hash the same. ASCII encoding
            // turns non-ASCII characters into '?', and a null email throws.
            return DoGenerateMd5(email.ToLower() + "<NEWSLETTER_HASH_SALT>");
        }
    }
}
