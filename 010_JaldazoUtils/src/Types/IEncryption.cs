using System.Collections.Generic;

namespace Jaldazo.Utils.Types
{
    /// <summary>
    /// Encryption service handed in to BankAccount. The batch calls return one KeyedString per
    /// given Key, so each result can be mapped back to its account.
    /// </summary>
    public interface IEncryption
    {
        string Encrypt(string plainText);

        string Decrypt(string cipherText);

        List<KeyedString> Encrypt(List<KeyedString> plainTexts);

        List<KeyedString> Decrypt(List<KeyedString> cipherTexts);
    }
}
