using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Jaldazo.Utils.Extensions
{
    public static class Utils
    {
        /// <summary>
        /// Splits a collection into collection of collections with a given count. 
        /// The original collection will not be touched and if it contains fewer items 
        /// than the number of partitions the original collection will be 
        /// the only result. When the number of items can not be divided equally the 
        /// last collection will contain fewer items.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="list"></param>
        /// <param name="numberOfItemsPerPartition"></param>
        /// <returns></returns>
        public static IEnumerable<IEnumerable<T>> Partition<T>(this ICollection<T> list, int numberOfItemsPerPartition)
        {
            if (numberOfItemsPerPartition <= 0)
            {
                throw new ArgumentException(@"The number of items per partition must be larger than 0.", @"numberOfItemsPerPartition");
            }

            return list.PartitionCore(numberOfItemsPerPartition);
        }

        private static IEnumerable<IEnumerable<T>> PartitionCore<T>(this ICollection<T> list, int numberOfItemsPerPartition)
        {
            if (list.Count > numberOfItemsPerPartition)
            {
                // Example: 10 items with 3 per partition gives ceil(3.33) = 4 chunks of 3, 3, 3
                // and 1.
                double doubleCount = list.Count / (double)numberOfItemsPerPartition;
                int iterations = (int)Math.Ceiling(doubleCount);

                for (int i = 0; i < iterations; i++)
                {
                    // Each chunk is lazy and skips from the start, so enumerating all chunks costs
                    // O(n²/size), and a change to the list afterwards shows up in chunks not yet
                    // read.
                    var listChunk = list.Skip(i * numberOfItemsPerPartition).Take(numberOfItemsPerPartition);
                    yield return listChunk;
                }
            }
            else if (list.Any())
            {
                // When the count fits into one partition, the collection itself is returned, not a
                // copy. An empty collection gives no partitions.
                yield return list;
            }
        }

        /// <summary>
        /// Splits an enumeration into enumeration of collections with a given count 
        /// of elements. 
        /// 
        /// Note: This code will allocate the amount of items specified by 
        /// numberOfItemsPerPartition. When the specified number of items can not be 
        /// filled the List will contain fewer items. Large amount of items needed for 
        /// the partition should not be chosen.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="list"></param>
        /// <param name="numberOfItemsPerPartition"></param>
        /// <returns></returns>
        public static IEnumerable<List<T>> PartitionOnEnumerable<T>(this IEnumerable<T> list
            , int numberOfItemsPerPartition)
        {
            if (numberOfItemsPerPartition <= 0)
                throw new ArgumentException(@"The number of items per partition must be larger than 0.", @"numberOfItemsPerPartition");

            List<T> currentList = new List<T>(numberOfItemsPerPartition);
            foreach (T item in list)
            {
                currentList.Add(item);

                if (currentList.Count == numberOfItemsPerPartition)
                {
                    // A new list is created after every yield, so a partition the caller kept is
                    // never changed afterwards.
                    yield return currentList;
                    currentList = new List<T>(numberOfItemsPerPartition);
                }
            }

            if (currentList.Any())
            {
                yield return currentList;
            }
        }

        /// <summary>
        /// Capitalizes the first letter of each word in the given string. 
        /// 
        /// Example:
        /// "I AM LOWER" to "I Am Lower"
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static string CapitalizeFirstLetters(string input)
        {
            // ToTitleCase works in the current culture, so the result can differ between servers
            // with different culture settings.
            return CultureInfo.CurrentCulture.TextInfo.ToTitleCase(input.ToLower());
        }

        public static Array PushFront(Array a, object o)
        {
            // The result is always an object[], whatever the element type of a is.
            object[] result = new object[a.Length + 1];
            result[0] = o;

            for (int i = 1; i < result.Length; i++)
            {
                result[i] = a.GetValue(i - 1);
            }

            return result;
        }
    }
}
