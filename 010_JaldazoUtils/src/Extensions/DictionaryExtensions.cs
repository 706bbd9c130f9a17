/*
 * Extension helpers over IDictionary for merging, lookups with defaults, filtering into new
 * dictionaries, and equality and ordering between dictionaries. They also render string
 * dictionaries as URL query strings or HTML attribute lists. AppendQueryParameters builds on
 * ToQueryString and AppendQueryString. The string renderers encode each key and value and only use
 * keys that pass StringNotNullOrEmpty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace Jaldazo.Utils.Extensions
{
    public static class DictionaryExtensions
    {
        public static void AddRange<T, S>(this IDictionary<T, S> source, IDictionary<T, S> collection)
        {
            if (collection == null)
            {
                throw new ArgumentNullException("Collection is null");
            }

            // Keys already present in source are skipped, so existing values win and duplicate
            // keys never cause Add to throw.
            foreach (var item in collection)
            {
                if (!source.ContainsKey(item.Key))
                {
                    source.Add(item.Key, item.Value);
                }
            }
        }

        public static string ToQueryString(this IDictionary<string, string> source, string startWith = "")
        {
            var entries = source.Keys.StringNotNullOrEmpty().ToArray();
            // Keys and values are URL-encoded and joined with "&" in the dictionary's enumeration
            // order, so {a:"1", b:"x y"} gives "a=1&b=x+y". startWith is prepended even when no
            // entries remain.
            return startWith+string.Join("&", 
                Array.ConvertAll(entries, key => string.Format("{0}={1}", HttpUtility.UrlEncode(key), HttpUtility.UrlEncode(source[key]))));
        }

        public static string AppendQueryParameters(this string url, IDictionary<string, string> queryParameter)
        {
            // No leading separator is added at this point; AppendQueryString chooses between "?"
            // and "&".
            string queryString = ToQueryString(queryParameter);
            return url.AppendQueryString(queryString);
        }

        public static string AppendQueryString(this string url, string queryString)
        {
            // Any "?" in url means a query already exists, so "/p?x=1" plus "a=1" gives
            // "/p?x=1&a=1". An empty query string leaves url unchanged.
            string append = url.Contains("?") ? "&" : "?";

            if (!string.IsNullOrEmpty(queryString))
            {
                return url + append + queryString;
            }
            return url;
        }

        public static List<V> GetValuesOfKeys<T, V>(this IDictionary<T, V> dictionary, IEnumerable<T> keys)
        {
            var resultList = new List<V>();
            // Missing keys are skipped, so the list can be shorter than keys. The order follows
            // keys, and a repeated key adds its value again.
            foreach (var item in keys)
            {
                V value;
                if (dictionary.TryGetValue(item, out value))
                {
                    resultList.Add(value);
                }
            }

            return resultList;
        }

        public static V GetValue<T, V>(this IDictionary<T, V> dictionary, T key, V defaultValue = default(V))
        {
            if (dictionary.TryGetValue(key, out V value))
            {
                return value;
            }
            return defaultValue;
        }

        public static string ToHtmlAttributesString(this IDictionary<string, string> source, string prefix = "")
        {
            if (source == null)
            {
                return null;
            }

            var entries = source.Keys.StringNotNullOrEmpty().ToArray();
            var htmlAttributeString = string.Join(" ",
                Array.ConvertAll(entries, key => string.Format("{0}=\"{1}\"", HttpUtility.HtmlEncode(key), HttpUtility.HtmlAttributeEncode(source[key]))));

            // The prefix is only added when at least one attribute was written; otherwise null is
            // returned, the same as for a null source. For example, {class:"a b"} with prefix " "
            // gives ' class="a b"'.
            return string.IsNullOrEmpty(htmlAttributeString) ? null : prefix + htmlAttributeString;
        }

        /// <summary>
        /// Determines whether both IDictionary are equal, sequence
        /// Returns whether both IDictionary have the same number and same set of key/value pair.
        /// </summary>
        public static bool SequenceEqual<TKey, TValue>(this IDictionary<TKey, TValue> first, IDictionary<TKey, TValue> second)
        {
            if (first == null)
            {
                throw new ArgumentNullException(nameof(first));
            }

            if (second == null)
            {
                throw new ArgumentNullException(nameof(second));
            }

            // Except compares KeyValuePair structs using default equality on both key and value.
            // With equal counts and unique keys, no leftover pair means every pair in first also
            // appears in second.
            return ReferenceEquals(first, second) || (first.Count == second.Count && !first.Except(second).Any());
        }

        /// <summary>
        /// Return -1 if first is less than second
        /// Return 0 if first is identical to second
        /// Return 1 if first is greater than second
        /// </summary>
        public static int SequenceCompare<TKey, TValue>(this IDictionary<TKey, TValue> first, IDictionary<TKey, TValue> second)
        {
            if (first == null)
            {
                throw new ArgumentNullException(nameof(first));
            }

            if (second == null)
            {
                throw new ArgumentNullException(nameof(second));
            }

            if (!first.Any() && !second.Any())
            {
                return 0;
            }
            else if (!first.Any())
            {
                return -1;
            }
            else if (!second.Any())
            {
                return 1;
            }

            var keyComparer = Comparer<TKey>.Default;
            var valueComparer = Comparer<TValue>.Default;

            // Both sides are sorted by key with the default ordering, so pairs are compared
            // position by position regardless of insertion order.
            var firstSequenceOrdered = first.OrderBy(x => x.Key);
            var secondSequenceOrdered = second.OrderBy(x => x.Key);

            using (var firstSequenceOrderedIterator = firstSequenceOrdered.GetEnumerator())
            using (var secondSequenceOrderedIterator = secondSequenceOrdered.GetEnumerator())
            {
                // If one side still has pairs after a matching prefix, that side counts as the
                // greater one.
                while (firstSequenceOrderedIterator.MoveNext())
                {
                    if (!secondSequenceOrderedIterator.MoveNext())
                    {
                        return 1;
                    }

                    int keysCompareResult = keyComparer.Compare(firstSequenceOrderedIterator.Current.Key, secondSequenceOrderedIterator.Current.Key);
                    if (keysCompareResult != 0)
                    {
                        // The comparer's result is returned as is, so only its sign carries the
                        // order. For example, {1:a,2:b} against {1:a,3:c} returns a negative value
                        // at keys 2 and 3.
                        return keysCompareResult;
                    }

                    int valuesCompareResult = valueComparer.Compare(firstSequenceOrderedIterator.Current.Value, secondSequenceOrderedIterator.Current.Value);
                    if (valuesCompareResult != 0)
                    {
                        return valuesCompareResult;
                    }
                }

                if (secondSequenceOrderedIterator.MoveNext())
                {
                    return -1;
                }
            }

            return 0;
        }

        public static IDictionary<TKey, TValue> ExceptKeys<TKey, TValue>(this IDictionary<TKey, TValue> source, IEnumerable<TKey> keys)
        {
            // Each entry scans keys with Equals, so cost grows as entries times keys, and keys is
            // enumerated again for every entry. The result is a new Dictionary, and source is left
            // unchanged.
            return source
                .Where(x => !keys.Any(k => k.Equals(x.Key)))
                .ToDictionary(k => k.Key, e => e.Value);
        }

        public static IDictionary<TKey, string> StringValuesNotNullOrEmpty<TKey>(this IDictionary<TKey, string> source)
        {
            // Only null and empty values are dropped; strings containing only whitespace are kept.
            return source.Where(x => !string.IsNullOrEmpty(x.Value))
                    .ToDictionary(k => k.Key, e => e.Value);
        }
    }
}
