using System;
using System.Security.Cryptography;
using System.Text;
using BCrypt.Net;

namespace Jaldazo.Utils.Security
{
    /// <summary>
    /// Salted hashes are stored as Base64 of the hash bytes followed by the salt bytes. SHA256
    /// gives 32 hash bytes plus 4 to 7 salt bytes, so 36 to 39 bytes before encoding. BCRYPT uses
    /// the library's own string format instead.
    /// </summary>
    public class Hash
    {
        private static byte[] GenerateSalt()
        {
            byte[] saltBytes;
            // Define min and max salt sizes.
            int minSaltSize = 4;
            int maxSaltSize = 8;

            // Generate a random number for the size of the salt.
            Random random = new Random();

            // The upper bound is exclusive, so salts are 4 to 7 bytes.
            int saltSize = random.Next(minSaltSize, maxSaltSize);

            // Allocate a byte array, which will hold the salt.
            saltBytes = new byte[saltSize];

            // Initialize a random number generator.
            var rng = new RNGCryptoServiceProvider();

            // Fill the salt with cryptographically strong byte values.
            rng.GetNonZeroBytes(saltBytes);

            return saltBytes;
        }

        public static string ComputeHash(string plainText, HashAlgorithms hashAlgorithm)
        {
            byte[] tempSaltBytes = null;

            // If salt is not specified, generate it on the fly.
            return ComputeHash(plainText, hashAlgorithm, ref tempSaltBytes);
        }

        /// <summary>
        /// A non-null saltBytes is used as given, which VerifyHash relies on to reproduce a stored
        /// hash. A null one is filled with a new salt and handed back through ref.
        /// </summary>
        public static string ComputeHash(string plainText, HashAlgorithms hashAlgorithm, ref byte[] saltBytes)
        {
            string hashValue = "";

            // If salt is not specified, generate it on the fly.
            if (saltBytes == null)
            {
                saltBytes = GenerateSalt();
            }

            // BCRYPT ignores any passed salt. It generates its own, returns it through saltBytes
            // as ASCII, and returns a BCrypt hash string, not Base64.
            if (hashAlgorithm == HashAlgorithms.BCRYPT)
            {
                var salt = BCrypt.Net.BCrypt.GenerateSalt();
                saltBytes = Encoding.ASCII.GetBytes(salt);
                hashValue = BCrypt.Net.BCrypt.HashPassword(plainText, salt);
                return hashValue;
            }

            // Convert plain text into a byte array.
            byte[] plainTextBytes = Encoding.UTF8.GetBytes(plainText);

            // Allocate array, which will hold plain text and salt.
            byte[] plainTextWithSaltBytes =
              new byte[plainTextBytes.Length + saltBytes.Length];

            // Copy plain text bytes into resulting array.
            for (int i = 0; i < plainTextBytes.Length; i++)
                plainTextWithSaltBytes[i] = plainTextBytes[i];

            // Append salt bytes to the resulting array.
            for (int i = 0; i < saltBytes.Length; i++)
                plainTextWithSaltBytes[plainTextBytes.Length + i] = saltBytes[i];

            HashAlgorithm hash = null;

            // Initialize appropriate hashing algorithm class.
            switch (hashAlgorithm)
            {
                // NotSet hashes with MD5, matching the 16-byte size GetHashSizeInBytes reports for
                // it.
                case HashAlgorithms.MD5:
                case HashAlgorithms.NotSet:
                    hash = new MD5CryptoServiceProvider();
                    break;

                case HashAlgorithms.SHA1:
                    hash = new SHA1Managed();
                    break;

                case HashAlgorithms.SHA256:
                    hash = new SHA256Managed();
                    break;

                case HashAlgorithms.SHA384:
                    hash = new SHA384Managed();
                    break;

                case HashAlgorithms.SHA512:
                    hash = new SHA512Managed();
                    break;
            }

            // Compute hash value of our plain text with appended salt.
            byte[] hashBytes = hash.ComputeHash(plainTextWithSaltBytes);

            // Create array which will hold hash and original salt bytes.
            byte[] hashWithSaltBytes = new byte[hashBytes.Length +
              saltBytes.Length];

            // Copy hash bytes into resulting array.
            for (int i = 0; i < hashBytes.Length; i++)
                hashWithSaltBytes[i] = hashBytes[i];

            // Append salt bytes to the result.
            for (int i = 0; i < saltBytes.Length; i++)
                hashWithSaltBytes[hashBytes.Length + i] = saltBytes[i];

            // Convert result into a base64-encoded string.
            hashValue = Convert.ToBase64String(hashWithSaltBytes);

            // Return the result.
            return hashValue;
        }

        /// <summary>
        /// Extracts the salt from hashValue, rehashes plainText with it and compares the strings.
        /// The algorithm used when the hash was created must be passed.
        /// </summary>
        public static bool VerifyHash(string plainText, HashAlgorithms hashAlgorithm, string hashValue)
        {
            if (hashAlgorithm == HashAlgorithms.BCRYPT)
            {
                // BCrypt hashes carry their own salt and cost, so the library verifies them
                // directly.
                return BCrypt.Net.BCrypt.Verify(plainText, hashValue);
            }

            // Extract salt value.
            byte[] salt = ExtractSaltFromPasswordField(hashValue, hashAlgorithm);

            // If we couldn't extract the salt value, then there is something
            // wrong with the hash value.
            if (salt == null)
                return false;

            // Compute hash value from the given plain text.
            string expectedHashString = ComputeHash(plainText, hashAlgorithm, ref salt);

            // If computed hash matches the specified hash,
            // the plain text value must be correct.
            return (hashValue == expectedHashString);
        }

        /// <summary>
        /// Returns bytes. Sizes are listed in bits and divided by 8, e.g. SHA256 gives 256 / 8 =
        /// 32.
        /// </summary>
        private static int GetHashSizeInBytes(HashAlgorithms hashAlgorithm)
        {
            int hashSize = 0;

            // Size of the hash bits.
            switch (hashAlgorithm)
            {
                case HashAlgorithms.MD5_SHA256:
                case HashAlgorithms.MD5:
                case HashAlgorithms.NotSet:
                    hashSize = 128;
                    break;

                case HashAlgorithms.SHA1:
                    hashSize = 160;
                    break;

                case HashAlgorithms.SHA256:
                    hashSize = 256;
                    break;

                case HashAlgorithms.SHA384:
                    hashSize = 384;
                    break;

                case HashAlgorithms.SHA512:
                    hashSize = 512;
                    break;
                case HashAlgorithms.BCRYPT:
                    return 60;

            }

            // Convert size from bits to bytes.
            return hashSize / 8;
        }

        /// <summary>
        /// Input that is not Base64 throws FormatException. A decoded value shorter than the hash
        /// size gives null; one exactly the hash size gives an empty salt.
        /// </summary>
        public static byte[] ExtractSaltFromPasswordField(string hashValue, HashAlgorithms hashAlgorithm)
        {
            // Convert base64-encoded hash value into a byte array.
            byte[] hashWithSaltBytes = Convert.FromBase64String(hashValue);

            int hashSizeInBytes = GetHashSizeInBytes(hashAlgorithm);

            // Make sure that the specified hash value is long enough.
            if (hashWithSaltBytes.Length < hashSizeInBytes)
            {
                return null;
            }

            // Allocate array to hold original salt bytes retrieved from hash.
            byte[] saltBytes = new byte[hashWithSaltBytes.Length -
              hashSizeInBytes];

            // Copy salt from the end of the hash to the new array.
            for (int i = 0; i < saltBytes.Length; i++)
                saltBytes[i] = hashWithSaltBytes[hashSizeInBytes + i];

            return saltBytes;
        }

        /// <summary>
        /// Uses a fixed four-byte salt instead of a random one, so the same text always yields the
        /// same output. The salt is still appended to the result.
        /// </summary>
        public static string ComputeSha256StaticSalt(string plainText)
        {
            byte[] plainTextBytes = new byte[] { 0, 0, 0, 0 };

            // Generate a static salt.


            // Return the result.
            return ComputeHash(plainText, HashAlgorithms.SHA256, ref plainTextBytes);
        }

    } // class Hash
}
