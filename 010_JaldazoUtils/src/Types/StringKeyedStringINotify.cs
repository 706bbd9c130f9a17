/*
 * String key and value pair that raises PropertyChanged whenever either member actually changes.
 */
using System;
using System.Runtime.Serialization;

namespace Jaldazo.Utils.Types
{
    [Serializable]
    [DataContract]
    public class StringKeyedStringINotify : NotifyPropertyChangedBase
    {
        /// <summary>
        /// Key is serialized through this field and Value through its property, so only Value's
        /// setter runs during data-contract deserialization.
        /// </summary>
        [DataMember]
        private string _key;
        
        public string Key
        {
            get
            {
                return _key;
            }
            set
            {
                // String == compares content ordinally; equal text raises no event, and IsDirty is
                // never set here.
                if (_key == value)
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

        private string _value;
        
        [DataMember]
        public string Value
        {
            get
            {
                return _value;
            }
            set
            {
                if (_value == value)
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
