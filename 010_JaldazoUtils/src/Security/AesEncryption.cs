/*
 * Encrypts and decrypts strings with AES under a key and IV supplied by the caller. The byte-level
 * pair runs a CryptoStream over a MemoryStream. The string pair Base64-decodes the key, IV and
 * ciphertext, calls the byte-level methods, and Base64-encodes the ciphertext. Empty or null input
 * returns an empty result on both paths.
 */
using System.IO;
using System.Security.Cryptography;

namespace Jaldazo.Utils.Security {
    public class AesEncryption {
        public static byte[] EncryptStringToBytes_Aes(string plainText, byte[] Key, byte[] IV) {
            if (string.IsNullOrEmpty(plainText))
                return new byte[0];

            // An empty array counts as missing and throws just like null. AES itself still rejects
            // any key that is not 16, 24 or 32 bytes when it is assigned.
            if (Key == null || Key.Length == 0)
                throw new System.ArgumentNullException("Key");

            if (IV == null || IV.Length == 0)
                throw new System.ArgumentNullException("IV");

            byte[] encrypted;
            using (var aesAlg = new AesCryptoServiceProvider()) {
                aesAlg.Key = Key;
                aesAlg.IV = IV;

                ICryptoTransform encryptor = aesAlg.CreateEncryptor(aesAlg.Key, aesAlg.IV);

                using (var msEncrypt = new MemoryStream()) {
                    using (var csEncrypt = new CryptoStream(msEncrypt, encryptor, CryptoStreamMode.Write)) {
                        // The StreamWriter uses its default UTF-8 encoding, and disposing it also
                        // closes the CryptoStream, which writes the final padded block.
                        using (var swEncrypt = new StreamWriter(csEncrypt)) {
                            swEncrypt.Write(plainText);
                        }
                        // This runs only after that disposal so the array holds the last block; a
                        // MemoryStream still allows ToArray once it is closed.
                        encrypted = msEncrypt.ToArray();
                    }
                }
            }

            return encrypted;
        }

        public static string DecryptStringFromBytes_Aes(byte[] cipherText, byte[] Key, byte[] IV) {
            if (cipherText == null || cipherText.Length == 0)
                return string.Empty;

            if (Key == null || Key.Length == 0)
                throw new System.ArgumentNullException("Key");

            if (IV == null || IV.Length == 0)
                throw new System.ArgumentNullException("IV");

            string plaintext = null;

            using (var aesAlg = new AesCryptoServiceProvider()) {
                aesAlg.Key = Key;
                aesAlg.IV = IV;

                ICryptoTransform decryptor = aesAlg.CreateDecryptor(aesAlg.Key, aesAlg.IV);

                using (var msDecrypt = new MemoryStream(cipherText)) {
                    using (var csDecrypt = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Read)) {
                        using (var srDecrypt = new StreamReader(csDecrypt)) {
                            // The CryptoStream strips the padding, and a wrong key or IV usually
                            // fails here with a CryptographicException.
                            plaintext = srDecrypt.ReadToEnd();
                        }
                    }
                }
            }

            return plaintext;
        }

        public static string Encrypt(string plainText, string key, string iv) {
            if (string.IsNullOrEmpty(plainText))
                return string.Empty;

            // A string that is not valid Base64 throws a FormatException, and null throws an
            // ArgumentNullException.
            var data = System.Convert.FromBase64String(key);
            var data2 = System.Convert.FromBase64String(iv);

            var d = EncryptStringToBytes_Aes(plainText, data, data2);

            return System.Convert.ToBase64String(d);
        }

        public static string Decrypt(string cipher, string key, string iv) {
            if (string.IsNullOrEmpty(cipher))
                return string.Empty;

            var data = System.Convert.FromBase64String(cipher);
            var data1 = System.Convert.FromBase64String(key);
            var data2 = System.Convert.FromBase64String(iv);

            return DecryptStringFromBytes_Aes(data, data1, data2);
        }

    }
}
