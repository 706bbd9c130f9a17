/*
 * Checks the password, hash, token and AES helpers by round trips: what is hashed or encrypted
 * must verify or decrypt to the same input, and any changed input must not. Each test makes its
 * own hashes, tokens, keys and IVs.
 */
using System;
using System.Security.Cryptography;
using Jaldazo.Utils.Api;
using Jaldazo.Utils.Security;
using Xunit;

namespace Jaldazo.Utils.Tests
{
    public class SecurityTests
    {
        [Fact]
        public void PasswordHashVerifiesOnlyTheSamePassword()
        {
            var hash = Password.Encrypt("Secret12");

            // "$2" is the bcrypt hash prefix.
            Assert.StartsWith("$2", hash);
            Assert.True(Password.Verify("Secret12", hash));
            // Verification is case-sensitive.
            Assert.False(Password.Verify("secret12", hash));
        }

        [Theory]
        [InlineData(HashAlgorithms.SHA256)]
        [InlineData(HashAlgorithms.SHA512)]
        [InlineData(HashAlgorithms.MD5)]
        public void SaltedHashVerifiesWithItsAlgorithm(HashAlgorithms algorithm)
        {
            var hash = Password.Encrypt("Secret12", algorithm);

            // A fresh salt each time gives a different hash for the same password.
            Assert.NotEqual(hash, Password.Encrypt("Secret12", algorithm));
            Assert.True(Password.Verify("Secret12", hash, algorithm));
            Assert.False(Password.Verify("Secret13", hash, algorithm));
            // The static-salt variant gives the same hash for the same input.
            Assert.Equal(Hash.ComputeSha256StaticSalt("x"), Hash.ComputeSha256StaticSalt("x"));
        }

        [Theory]
        [InlineData("Abcde1", true)]
        [InlineData(" Abcdefghijklmnopqrstuv12 ", true)]
        [InlineData("abcdef1", false)]
        [InlineData("Abcdefg", false)]
        [InlineData("Abc1", false)]
        public void PasswordRules(string password, bool valid)
        {
            // The cases show that six characters with an uppercase letter, a lowercase letter and
            // a digit pass. Missing an uppercase letter or a digit fails, and so do four
            // characters.
            Assert.Equal(valid, Password.IsValid(password));
            Assert.True(Password.IsValid(Password.Generate()));
        }

        [Fact]
        public void ServiceTokenMatchesOnlyInItsOwnCase()
        {
            var token = ApiTokenManager.CreateServiceToken("1.0");

            Assert.True(new ApiTokenManager().ValidateServiceToken("1.0", token));
            // Only the part before "|" is lowercased, and the token is then refused, so the
            // comparison keeps case.
            Assert.False(new ApiTokenManager().ValidateServiceToken("1.0", token.Split('|')[0].ToLowerInvariant() + "|" + token.Split('|')[1]));
        }

        [Fact]
        public void AesRoundTrip()
        {
            // A 32-byte key selects AES-256, and the IV is one 16-byte block.
            var key = Convert.ToBase64String(RandomNumberGenerator.GetBytes(32));
            var iv = Convert.ToBase64String(RandomNumberGenerator.GetBytes(16));

            var cipher = AesEncryption.Encrypt("DE89 3704 0044 0532 0130 00", key, iv);

            Assert.NotEqual("DE89 3704 0044 0532 0130 00", cipher);
            Assert.Equal("DE89 3704 0044 0532 0130 00", AesEncryption.Decrypt(cipher, key, iv));
            // A null plain text gives an empty string, not an exception.
            Assert.Equal(string.Empty, AesEncryption.Encrypt(null, key, iv));
            Assert.Throws<ArgumentNullException>(() => AesEncryption.EncryptStringToBytes_Aes("x", new byte[0], new byte[16]));
            Assert.ThrowsAny<CryptographicException>(() => AesEncryption.Decrypt(cipher, Convert.ToBase64String(new byte[32]), iv));
        }
    }
}
