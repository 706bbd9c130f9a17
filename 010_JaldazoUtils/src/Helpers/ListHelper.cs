/*
 * Small list utilities: removing duplicates, cutting a list into fixed-size chunks in two ways,
 * and editing one list in place until it matches another.
 */
using System.Collections.Generic;
using System.Linq;

namespace Jaldazo.Utils.Helpers
{
    public static class ListHelper
    {
        /// <summary>
        /// Uses the default equality comparer and returns null for null. The result order follows
        /// HashSet enumeration, which is not documented to match the input order.
        /// </summary>
        public static List<T> RemoveDuplicates<T>(List<T> list)
        {
            if (list == null)
            {
                return null;
            }

            return new HashSet<T>(list).ToList();
        }

        /// <summary>
        /// Each chunk is a GetRange copy, and the last one holds the remainder, e.g. 7 items with
        /// size 3 give chunks of 3, 3 and 1. An empty list gives no chunks.
        /// </summary>
        public static List<List<T>> Split<T>(List<T> list, int chunkSize)
        {
            if (chunkSize <= 0)
            {
                throw new System.ArgumentException("chunkSize must be greater than 0.");
            }

            List<List<T>> chunks = new List<List<T>>();

            for (int i = 0; i < list.Count; i += chunkSize)
            {
                int numElement = (list.Count - i) > chunkSize ? chunkSize : (list.Count - i);
                chunks.Add(list.GetRange(i, numElement));
            }
            return chunks;
        }

        /// <summary>
        /// Groups items by index / chunkSize, giving the same chunks as Split. A chunkSize of 0
        /// throws DivideByZeroException when ToList runs.
        /// </summary>
        public static List<List<T>> Chunk<T>(IList<T> theList, int chunkSize)
        {
            var result = theList
                .Select((x, i) => new { data = x, indexgroup = i / chunkSize })
                .GroupBy(x => x.indexgroup, x => x.data)
                .Select(g => new List<T>(g))
                .ToList();

            return result;
        }

        /// <summary>
        /// Edits target in place until it holds source's items in source's order, using the source
        /// instances. The predicate gets the target item first in the removal pass but the source
        /// item first in the loop below, so it should not depend on argument order.
        /// </summary>
        public static void SyncList<T>(IList<T> target, IList<T> source, System.Func<T, T, bool> sourceItemEqalsTargetItem)
        {
            if (source == null)
            {
                target?.Clear();
                return;
            }

            var removeFromTarget = target.Where(x => !source.Any(y => sourceItemEqalsTargetItem(x, y))).ToList();

            foreach (var delete in removeFromTarget)
            {
                target.Remove(delete);
            }

            // Example: target [A,B], source [B,A]. B is inserted at 0, giving [B,A,B]; A matches
            // at index 1 and is replaced; the loop below then cuts the surplus B.
            for (var i = 0; i < source.Count; ++i)
            {
                var item = source[i];
                if (i < target.Count)
                {
                    var existingItem = target[i];
                    if (sourceItemEqalsTargetItem(item, existingItem))
                    {
                        target[i] = item;
                    }
                    else
                    {
                        target.Insert(i, item);
                    }
                }
                else
                {
                    target.Add(item);
                }
            }

            while (target.Count > source.Count)
            {
                target.RemoveAt(target.Count - 1);
            }
        }
    }
}
