/*
 * Data-contract pair of an integer key and a string value, which BankAccount uses to match batched
 * results back to accounts.
 */
using System.Runtime.Serialization;

namespace Jaldazo.Utils.Types
{
    [DataContract]
    public class KeyedString
    {
        [DataMember]
        public int Key { get; set; }
        [DataMember]
        public string Value { get; set; }
    }
}
