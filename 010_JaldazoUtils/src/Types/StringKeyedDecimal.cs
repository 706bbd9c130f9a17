/*
 * Serializable data-contract pair of a string key and a decimal value.
 */
using System;
using System.Runtime.Serialization;

namespace Jaldazo.Utils.Types
{
    [Serializable]
    [DataContract]
    public class StringKeyedDecimal
    {
        [DataMember]
        public string Key { get; set; }
        [DataMember]
        public decimal Value { get; set; }
    }
}
