/*
 * Serializable data-contract pair of a string key and a string value.
 */
using System;
using System.Runtime.Serialization;

namespace Jaldazo.Utils.Types
{
    [Serializable]
    [DataContract]
    public class StringKeyedString
    {
        [DataMember]
        public string Key { get; set; }
        [DataMember]
        public string Value { get; set; }
    }
}
