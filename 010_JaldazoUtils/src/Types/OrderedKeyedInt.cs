/*
 * Data-contract int key and int value with a long Order for sequencing.
 */
using System.Runtime.Serialization;

namespace Jaldazo.Utils.Types
{
    [DataContract]
    public class OrderedKeyedInt
    {
        [DataMember]
        public int Key { get; set; }
        [DataMember]
        public int Value { get; set; }
        [DataMember]
        public long Order { get; set; }
    }
}
