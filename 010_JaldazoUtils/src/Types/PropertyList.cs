/*
 * Bag of named values of any type, keyed by ordinal string comparison, with typed reads.
 */
using System;
using System.Collections.Generic;

namespace Jaldazo.Utils.Types
{
    [Serializable]
    public class PropertyList
    {
        private Dictionary<String, Object> _values = new Dictionary<String, Object>();
        public bool Exists(string name)
        {
            return this._values.ContainsKey(name);
        }
        public T Get<T>(string name)
        {
            // Throws KeyNotFoundException for a missing name and InvalidCastException when the
            // stored value is not a T.
            return ((T)this._values[name]);
        }
        public bool TryGet<T>(string name, out T value)
        {
            object val;

            // A stored null fails the is-check, so TryGet reports false even when the name exists.
            if (_values.TryGetValue(name, out val) && val is T)
            {
                value = (T)val;

                return true;
            }

            value = default(T);

            return false;
        }
        public void Set(string name, Object value)
        {
            this._values[name] = value;
        }
    }
}
