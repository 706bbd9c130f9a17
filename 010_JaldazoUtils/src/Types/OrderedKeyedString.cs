/*
 * Data-contract int key and string value with a long Order for sequencing.
 */
using System.Runtime.Serialization;

namespace Jaldazo.Utils.Types
{
    [DataContract]
    public class OrderedKeyedString
    {
        [DataMember]
        public int Key { get; set; }
        [DataMember]
        public string Value { get; set; }
        [DataMember]
        public long Order { get; set; }
    }
}
