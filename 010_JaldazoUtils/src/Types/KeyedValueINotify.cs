/*
 * Key and value pair, both IComparable, that raises PropertyChanged when either is set to a
 * different value.
 */
using System;
using System.Runtime.Serialization;

namespace Jaldazo.Utils.Types
{
    [Serializable]
    [DataContract]
    public class KeyedValueINotify<K, T> : NotifyPropertyChangedBase where K : IComparable where T : IComparable
    {
        /// <summary>
        /// The key is serialized through this field, so data-contract deserialization sets it
        /// without running the setter; Value below is serialized through its property, so its
        /// setter runs.
        /// </summary>
        [DataMember]
        private K _key;

        public K Key
        {
            get
            {
                return _key;
            }
            set
            {
                // object.Equals handles null on either side; an equal value raises no event, and
                // neither branch touches IsDirty.
                if (object.Equals(_key, value))
                {
                    // prevent loop
                    _key = value;
                    return;
                }
                else
                {
                    _key = value;
                    OnPropertyChanged(() => Key);
                }
            }
        }

        private T _value;
        [DataMember]
        public T Value
        {
            get
            {
                return _value;
            }
            set
            {
                if (object.Equals(_value, value))
                {
                    // prevent loop
                    _value = value;
                    return;
                }
                else
                {
                    _value = value;
                    OnPropertyChanged(() => Value);
                }
            }
        }
    }
}
