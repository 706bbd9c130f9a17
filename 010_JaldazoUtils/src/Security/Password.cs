/*
 * Password handling built on Hash: hashing and verifying with a default algorithm, checking
 * strength with a regex, comparing a password against a user name, and generating random passwords
 * that satisfy the same strength rule.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;

namespace Jaldazo.Utils.Security
{
    public static class CurrentHashAlgorithm
    {
        /// <summary>
        /// The setter is private, so the BCRYPT default can only be changed from inside this class.
        /// </summary>
        public static HashAlgorithms Current { get; private set; } = HashAlgorithms.BCRYPT;
    }

    public static class Password
    {
        private static readonly Regex ValidationPattern = new Regex(@"^(?=.*\d)(?=.*[A-Z]).{6,24}$");

        private static readonly RandomNumberGenerator Rng = RandomNumberGenerator.Create();

        public static string Encrypt(string clearText)
        {
            byte[] tempSaltBytes = null;
            // A null salt makes Hash.ComputeHash create a fresh one for this call.
            return Hash.ComputeHash(clearText, CurrentHashAlgorithm.Current, ref tempSaltBytes);
        }

        public static string Encrypt(string clearText, HashAlgorithms hashAlgorithm)
        {
            byte[] tempSaltBytes = null;
            return Hash.ComputeHash(clearText, hashAlgorithm, ref tempSaltBytes);
        }

        public static bool Verify(string clearText, string hashValue)
        {
            // Uses the current default algorithm, so a hash made with a different algorithm needs
            // the overload that takes one.
            return Hash.VerifyHash(clearText, CurrentHashAlgorithm.Current, hashValue);
        }

        public static bool Verify(string clearText, string hashValue, HashAlgorithms hashAlgorithm)
        {
            return Hash.VerifyHash(clearText, hashAlgorithm, hashValue);
        }

        public static bool Matches(string userName, string clearPassword)
        {
            if (string.IsNullOrWhiteSpace(userName) || string.IsNullOrWhiteSpace(clearPassword))
                return false;

            // Comparison ignores case and surrounding whitespace, so " Bob " and "bob" match.
            if (userName.Trim().ToLower() == clearPassword.Trim().ToLower())
                return true;
            return false;
        }


        public static bool IsValid(string clearPassword)
        {
            // Trimmed input must be 6 to 24 characters with at least one digit and one uppercase
            // letter A to Z.
            return ValidationPattern.IsMatch(clearPassword.Trim());
        }

        /// <summary>
        /// Returns a value in [minValue, maxValue): maxValue is excluded, so NextSecure(6, 12)
        /// yields 6 through 11.
        /// </summary>
        private static int NextSecure(int minValue, int maxValue)
        {
            var bytes = new byte[4];
            // Access to the shared generator is serialized with a lock.
            lock (Rng)
            {
                Rng.GetBytes(bytes);
            }
            return minValue + (int)(BitConverter.ToUInt32(bytes, 0) % (uint)(maxValue - minValue));
        }

        public static string Generate()
        {
            var length = NextSecure(6, 12);
            
            var password = new byte[length];


            int? posLower = null;
            int? posDigit = null;

            // Each slot draws a byte below 127 and keeps only digits, A to Z, a to z, or the
            // symbols 33 to 43 except 34 and 39; i-- repeats the slot until a draw is accepted.
            for (int i = 0; i < length; i++)
            {
                var x = (byte) NextSecure(0, 127);
                if (

                    (x >= 48 && x <= 57)
                    || (x >= 65 && x <= 90)
                    || ((x >= 33 && x <= 43 && x != 34 && x != 39)
                        || (x >= 97 && x <= 122)))
                {
                    password[i] = x;

                    // posLower ends up holding the index of the last uppercase letter and posDigit
                    // the index of the last digit drawn.
                    if (x >= 65 && x <= 90)
                        posLower = i;
                    if (x >= 48 && x <= 57)
                        posDigit = i;

                }
                else
                {
                    i--;
                }
            }

            // With no uppercase letter drawn, one is written over a random slot other than the
            // digit's, so a later fix cannot overwrite it.
            if (!posLower.HasValue)
            {
                var y = (byte) NextSecure(65, 91);

                var possibleIndices = Enumerable.Range(0, length).ToList();
                if (posDigit.HasValue)
                    possibleIndices.Remove(posDigit.Value);
                posLower = possibleIndices[NextSecure(0, possibleIndices.Count)];
                password[posLower.Value] = y;
            }

            // The digit goes into any slot except the uppercase one; with a length of at least 6,
            // both fixes always have a slot to choose from.
            if (!posDigit.HasValue)
            {
                var y = (byte) NextSecure(48, 58);

                var possibleIndices = Enumerable.Range(0, length).ToList();
                if (posLower.HasValue)
                    possibleIndices.Remove(posLower.Value);
               
                posDigit = possibleIndices[NextSecure(0, possibleIndices.Count)];
                password[posDigit.Value] = y;
            }
            
            var result = Encoding.ASCII.GetString(password);

            // The result is checked against the same rule IsValid enforces, and an Exception is
            // thrown if it does not match.
            if (!IsValid(result))
            {
                throw new Exception("Generated password is invalid. Go verify your algorithm!");
            }

            return result;
        }
    }
}
