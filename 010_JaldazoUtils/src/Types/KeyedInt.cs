/*
 * Data-contract pair of an int key and an int value.
 */
using System.Runtime.Serialization;

namespace Jaldazo.Utils.Types
{
    [DataContract]
    public class KeyedInt
    {
        [DataMember]
        public int Key { get; set; }
        [DataMember]
        public int Value { get; set; }
    }
}
