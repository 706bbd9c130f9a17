/*
 * Holds a bank account's proprietor, IBAN, BIC and legacy account and bank code, and keeps an
 * encrypted copy of the IBAN in EncryptedIBAN. The single-account Encrypt and Decrypt move the
 * value one way through an IEncryption service. The static list overloads batch every account into
 * one service call, keyed by list position. IsValid requires the proprietor, both IBAN forms and
 * the _setIbanResultIsOK flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Jaldazo.Utils.Types
{
    [Serializable()]
    public class BankAccount
    {
        public enum SetIbanResult
        {
            Ok,
            AccountOrBankCodeConversionError,
            BankCodeMissing,
            IbanInvalid
        }

        public virtual string Proprietor { get; set; }
        public virtual string IBAN { get; set; }
        public virtual string Bic { get; set; }
        public virtual string EncryptedIBAN { get; set; }

        public virtual string AccountNumber { get; set; }
        public virtual string BankCode { get; set; }
        public virtual string BankName { get; set; }

        public virtual bool? Encrypted { get; set; }

        public bool _setIbanResultIsOK = false;

        /// <summary>
        /// Returns false and leaves EncryptedIBAN untouched when IBAN is null or empty.
        /// </summary>
        public virtual bool Encrypt(IEncryption encService)
        {
            if (string.IsNullOrEmpty(IBAN))
            {
                return false;
            }

            EncryptedIBAN = encService.Encrypt(IBAN);
            return true;
        }

        /// <summary>
        /// Always returns true, whatever Encrypt reports; an empty iban still overwrites IBAN but
        /// leaves any earlier EncryptedIBAN in place.
        /// </summary>
        public virtual bool SetIban(string iban, IEncryption encService)
        {
            IBAN = iban;
            Encrypt(encService);

            return true;
        }

        /// <summary>
        /// AccountNumber, BankCode, Encrypted and _setIbanResultIsOK are not copied and take their
        /// defaults in the clone.
        /// </summary>
        public BankAccount Clone()
        {
            return new BankAccount {
                Proprietor = this.Proprietor,
                BankName = this.BankName,
                Bic = this.Bic,
                IBAN = this.IBAN,
                EncryptedIBAN = this.EncryptedIBAN
            };
        }

        private static bool IsNumeric(string value)
        {
            return long.TryParse(value, out _);
        }

        /// <summary>
        /// True only when both values pass long.TryParse, e.g. "12345" and "10020030"; null, empty
        /// or alphabetic text gives false.
        /// </summary>
        public static bool IsDeprecated(string accountNumber, string bankCode)
        {
            return IsNumeric(accountNumber) && IsNumeric(bankCode);
        }

        public virtual bool Decrypt(IEncryption encService)
        {
            if (string.IsNullOrEmpty(EncryptedIBAN))
            {
                return false;
            }

            IBAN = encService.Decrypt(EncryptedIBAN);
            return true;
        }

        /// <summary>
        /// Decrypts a list of bank accounts. This uses the encryption service's batch mechanism to decrypt as fast as possible
        /// </summary>
        public static void Decrypt(IList<BankAccount> accounts, IEncryption encService)
        {
            // Each account is keyed by its list index, so results can be matched back whatever
            // order the service returns them in.
            var accountsDictionary = new Dictionary<int, BankAccount>();
            for(var i = 0; i < accounts.Count; i++)
            {
                accountsDictionary.Add(i, accounts[i]);
            }

            // A null EncryptedIBAN is sent as an empty string, so every account still gets an
            // entry in the batch.
            var keyedStrings = accountsDictionary.Select(x => new KeyedString { Key = x.Key, Value = x.Value.EncryptedIBAN ?? string.Empty }).ToList();

            var keyedDecryptedStrings = encService.Decrypt(keyedStrings);

            // now we have to convert the account dictionary back into a list afterwars and write back our decyrpted values
            for (var i = 0; i < accounts.Count; i++)
            {
                // The result is looked up by key instead of by position, and each lookup scans the
                // whole returned list.
                accountsDictionary[i].IBAN = keyedDecryptedStrings.FirstOrDefault(x => x.Key == i).Value;
            }
        }

        /// <summary>
        /// Encrypt a list of bank accounts. This uses the encryption service's batch mechanism to encrypt as fast as possible
        /// </summary>
        public static void Encrypt(IList<BankAccount> accounts, IEncryption encService)
        {
            var accountsDictionary = new Dictionary<int, BankAccount>();
            for (var i = 0; i < accounts.Count; i++)
            {
                accountsDictionary.Add(i, accounts[i]);
            }

            var keyedStrings = accountsDictionary.Select(x => new KeyedString { Key = x.Key, Value = x.Value.IBAN ?? string.Empty }).ToList();

            var keyedEncryptedStrings = encService.Encrypt(keyedStrings);

            // write back encrypted values
            for (var i = 0; i < accounts.Count; i++)
            {
                // Uses the same key-based write-back as Decrypt but stores into EncryptedIBAN; a
                // null IBAN was sent as an empty string.
                accountsDictionary[i].EncryptedIBAN = keyedEncryptedStrings.FirstOrDefault(x => x.Key == i).Value;
            }
        }

        public virtual bool IsValid
        {
            get { return !string.IsNullOrEmpty(Proprietor) && !string.IsNullOrEmpty(IBAN) && !string.IsNullOrEmpty(EncryptedIBAN) && _setIbanResultIsOK; }
        }
    }
}
