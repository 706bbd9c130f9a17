using System;
using System.Collections.Generic;
using System.Linq;
using Jaldazo.Utils.Extensions;

namespace Jaldazo.UtilsStd.Extensions
{
    public static class CollectionAlignment
    {
        /// <summary>
        /// Tries to modify the target list into a replica of the source, adding, replacing and removing elements as required.
        /// You can specify a function to determine equality (equals as default) and some callbacks to execute some additional code.
        /// </summary>
        /// <remarks>
        /// This method has O(n^2) in runtime. For just adding the items that don't exist yet you can use the much more efficient UnionWith from MS.
        /// </remarks>
        /// <param name="target">The list to match with the given source</param>
        /// <param name="source">A list to compare against as matching criteria</param>
        /// <param name="add">Execute arbitrary code after successfully adding an element</param>
        /// <param name="remove">Execute arbitrary code after successfully removing an element</param>
        /// <param name="same">Execute arbitrary code on normal iteration</param>
        /// <param name="areEqual">A function to determine equality between target and source</param>
        public static void AlignWith<T>(this IList<T> target, IEnumerable<T> source, ItemAddedCallback<T> add = null, ItemRemovedCallback<T> remove = null, SameItemCallback<T> same = null, AreItemsEqualCallback<T> areEqual = null)
        {
            // Materialised once because the source is scanned for every target item; a lazy source
            // would otherwise be re-enumerated each time.
            var sourceList = source as ICollection<T> ?? source.ToList();

            // Without a comparer, items match by their default equality, which for classes is
            // reference identity unless Equals is overridden.
            var resolvedAreEqual = areEqual ?? new AreItemsEqualCallback<T>(EqualityComparer<T>.Default.Equals);

            // delete items from target when their not part of source
            for (var targetIndex = 0; targetIndex < target.Count;)
            {
                var existingItem = target[targetIndex];

                // Each lookup scans the whole source, so this pass is target size times source
                // size comparisons.
                var existingItemIndexInSourceList = sourceList.FirstIndexWhere(item => resolvedAreEqual(existingItem, item));

                if (existingItemIndexInSourceList != -1)
                {
                    // even if the item exists, we want to update it regardless if changed or not
                    if (same != null)
                    {
                        // ElementAt is needed because ICollection has no indexer; for non-list
                        // collections it walks from the start again.
                        var itemInSourceList = sourceList.ElementAt(existingItemIndexInSourceList);
                        same(existingItem, itemInSourceList);
                    }

                    targetIndex++; // only increase index when not deleting. On deleting, the next item moves to the current index
                }
                else
                {
                    // the item doesn't exist in the source list, so delete it
                    target.RemoveAt(targetIndex);

                    // fire event
                    if (remove != null)
                    {
                        // The callback runs after removal, so the item is no longer in target when
                        // it is called.
                        remove(existingItem);
                    }
                }
            }

            // add items to target that are missing
            foreach (var sourceItem in sourceList)
            {
                // Checked against the current target, so duplicates inside source are added only
                // once, while duplicates already in target are kept.
                if (!target.Any(item => resolvedAreEqual(item, sourceItem))) // not exists
                {
                    // New items are appended at the end; the order of source is not reproduced for
                    // items already present.
                    target.Add(sourceItem);

                    if (add != null)
                    {
                        add(sourceItem);
                    }
                }
            }
        }

        /// <summary>
        /// Allows to sync a list against another, where both collections do not have the same type. This is for example
        /// the case when syncing a IList of entities with a ICollection of ViewModels.
        /// </summary>
        /// <typeparam name="TTarget">The type of the target list where we want to sync into</typeparam>
        /// <typeparam name="TSource">The type to sync with</typeparam>
        /// <param name="target">The target list</param>
        /// <param name="source">The source list to sync against</param>
        /// <param name="areEqual">Callback function to determine two items (TargetType and SourceType) are equal</param>
        /// <param name="convertNewItem">Callback function to convert a new SourceType item into the TargetType collection </param>
        /// <param name="remove">Execute arbitrary code after successfully removing an element</param>
        /// <param name="same">Execute arbitrary code on normal iteration</param>
        public static void AlignWithDifferentlyTypedList<TTarget, TSource>(
            this IList<TTarget> target, IEnumerable<TSource> source,
            AreItemsEqualCallback<TTarget, TSource> areEqual,
            ConvertNewItemCallback<TSource, TTarget> convertNewItem = null,
            ItemRemovedCallback<TTarget> remove = null, SameItemCallback<TTarget, TSource> same = null)
        {
            if (target == null)
            {
                throw new ArgumentNullException("target");
            }
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            if (areEqual == null)
            {
                throw new ArgumentNullException("areEqual");
            }

            // Unlike AlignWith, null arguments are rejected up front before anything is changed.
            var sourceList = source as ICollection<TSource> ?? source.ToList();

            // delete items from target when their not part of source
            for (var targetIndex = 0; targetIndex < target.Count;)
            {
                var existingItem = target[targetIndex];

                var existingItemIndexInSourceList = sourceList.FirstIndexWhere(item => areEqual(existingItem, item));

                if (existingItemIndexInSourceList != -1)
                {
                    // even if the item exists, we want to update it regardless if changed or not
                    if (same != null)
                    {
                        var itemInSourceList = sourceList.ElementAt(existingItemIndexInSourceList);
                        same(existingItem, itemInSourceList);
                    }

                    targetIndex++; // only increase index when not deleting. On deleting, the next item moves to the current index
                }
                else
                {
                    // the item doesn't exist in the source list, so delete it
                    target.RemoveAt(targetIndex);

                    // fire event
                    if (remove != null)
                    {
                        remove(existingItem);
                    }
                }
            }

            // add items to target that are missing (only supported if we can convert new items into the target type by the given converter function)
            if (convertNewItem != null)
            {
                foreach (var sourceItem in sourceList)
                {
                    // areEqual is also used here with the newly added items, so a converted item
                    // must compare equal to its source or later duplicates are added again.
                    if (!target.Any(item => areEqual(item, sourceItem))) // not exists
                    {
                        var newItem = convertNewItem(sourceItem);
                        target.Add(newItem);
                    }
                }
            }
        }
    }
}
