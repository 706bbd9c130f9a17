/*
 * Serializable data-contract pair of a string key and an int value.
 */
using System;
using System.Runtime.Serialization;

namespace Jaldazo.Utils.Types
{
    [Serializable]
    [DataContract]
    public class StringKeyedInt
    {
        [DataMember]
        public string Key { get; set; }
        [DataMember]
        public int Value { get; set; }
    }
}
