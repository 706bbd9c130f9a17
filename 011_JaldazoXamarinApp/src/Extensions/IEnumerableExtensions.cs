/*
 * Position, count and copy helpers for non-generic sequences, each walking a fresh enumerator from
 * the start. Every walk sits in a catch-all, so a null sequence or a throwing enumerator never
 * raises; the caller gets the partial result instead. The last helper wraps a generic sequence in
 * SafeObservableCollection.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using Jaldazo.XamarinApp.Core;

namespace Jaldazo.XamarinApp.Extensions
{
    public static class IEnumerableExtensions
    {
        /// <summary>
        /// Walks from the start, so cost grows with the index; for [a, b, c] and index 2, i reaches
        /// 2 on c and returns it.
        /// </summary>
        public static object GetItem(this IEnumerable e, int index)
        {
            try
            {
                var enumerator = e.GetEnumerator();
                var i = 0;

                while (enumerator.MoveNext())
                {
                    if (i == index)
                    {
                        return enumerator.Current;
                    }

                    i++;
                }
            }
            catch (Exception)
            { }

            // Reached for a negative index, an index past the end or a caught exception, so a null
            // result cannot be told apart from a null element.
            return null;
        }

        public static int GetCount(this IEnumerable e)
        {
            var result = 0;

            try
            {
                var enumerator = e.GetEnumerator();

                while (enumerator.MoveNext())
                {
                    result++;
                }
            }
            catch (Exception)
            { }

            // On an exception the count of elements seen so far is returned, and 0 for a null
            // sequence.
            return result;
        }

        public static List<object> GetList(this IEnumerable e)
        {
            var result = new List<object>();

            try
            {
                var enumerator = e.GetEnumerator();

                while (enumerator.MoveNext())
                {
                    result.Add(enumerator.Current);
                }
            }
            catch (Exception)
            { }

            // Holds whatever was added before any exception, in enumeration order.
            return result;
        }

        public static SafeObservableCollection<T> ToSafeObservableCollection<T>(this IEnumerable<T> enumerable)
        {
            return new SafeObservableCollection<T>(enumerable);
        }
    }
}
