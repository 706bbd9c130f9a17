/*
 * Generic mutable key and value pair; the parameterless constructor leaves both at their type
 * defaults.
 */
namespace Jaldazo.Utils.Types
{
    public class KeyedValue<K, T>
    {
        public KeyedValue() { }

        public KeyedValue(K key, T value)
        {
            Key = key;
            Value = value;
        }

        public K Key { get; set; }

        public T Value { get; set; }
    }
}
