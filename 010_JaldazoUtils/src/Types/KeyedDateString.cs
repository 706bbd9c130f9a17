/*
 * Data-contract record that pairs an integer key with a string value and a date, all three
 * serialized as members.
 */
using System;
using System.Runtime.Serialization;

namespace Jaldazo.Utils.Types
{
    [DataContract]
    public class KeyedDateString
    {
        [DataMember]
        public int Key { get; set; }
        [DataMember]
        public string Value { get; set; }
        [DataMember]
        public DateTime Date { get; set; }
    }
}
