/*
 * Data-contract pair of an int key and a decimal value.
 */
using System.Runtime.Serialization;

namespace Jaldazo.Utils.Types
{
    [DataContract]
    public class KeyedDecimal
    {
        [DataMember]
        public int Key { get; set; }
        [DataMember]
        public decimal Value { get; set; }
    }
}
