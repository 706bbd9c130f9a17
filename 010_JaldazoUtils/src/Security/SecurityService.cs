/*
 * Encrypts and decrypts strings with AES using a key and IV read once from application settings.
 * The single instance is created lazily on first access, and ciphertext is carried as Base64.
 */
using System;
using Jaldazo.Utils.Settings;
using System.Security.Cryptography;

namespace Jaldazo.Utils.Security
{
    public class SecurityService
    {
        /// <summary>
        /// The settings are read and Base64-decoded during type initialization, so a missing or
        /// malformed value fails the first use of this class.
        /// </summary>
        private static readonly String SKEY = SettingsManager.Instance.Settings.AesKey;
        private static readonly String SIV = SettingsManager.Instance.Settings.AesVector;
        private static readonly Byte[] KEY = Convert.FromBase64String(SKEY);
        private static readonly Byte[] IV = Convert.FromBase64String(SIV);

        private static SecurityService _instance;


        private SecurityService()
        {
        }

        public static SecurityService Instance
        {
            get
            {
                // Created on first access and reused by every later call.
                if (_instance == null)
                {
                    _instance = new SecurityService();
                }
                return _instance;
            }
        }

        public String Encrypt(String plainText)
        {
            // Null or empty input short-circuits to an empty string without touching AES.
            if (String.IsNullOrEmpty(plainText)) return String.Empty;

            return Convert.ToBase64String(AesEncryption.EncryptStringToBytes_Aes(plainText, KEY, IV));
        }

        public String Decrypt(String cipher)
        {
            if (String.IsNullOrEmpty(cipher)) return String.Empty;

            // Expects the Base64 output of Encrypt; non-Base64 input throws FormatException before
            // decryption starts.
            return AesEncryption.DecryptStringFromBytes_Aes(Convert.FromBase64String(cipher), KEY, IV);
        }
    }
}
