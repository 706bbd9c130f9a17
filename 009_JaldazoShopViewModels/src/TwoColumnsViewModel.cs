using System.Collections.Generic;

namespace Jaldazo.Shop.ViewModels
{
    /// <summary>
    ///     Two columns list
    /// </summary>
    public class TwoColumnsListViewModel<T> : RowControlBaseViewModel where T : NavigationBase
    {
        public TwoColumnsListViewModel()
        {
        }

        /// <summary>
        /// Pairs the items two per row and drops a trailing odd item, so five items give two rows.
        /// </summary>
        public TwoColumnsListViewModel(IEnumerable<T> items)
        {
            Items = new List<TwoColumnsViewModel<T>>();
            TwoColumnsViewModel<T>.BuildList(items, Items, false);
        }

        public List<TwoColumnsViewModel<T>> Items { get; set; }

        public override bool CanBeAlternate()
        {
            return true;
        }
    }

    /// <summary>
    /// Contains two entries left and right
    /// </summary>
    public class TwoColumnsViewModel<T> where T : NavigationBase
    {
        /// <summary>
        /// Transforms a list of elements into a new one with two columns
        /// </summary>
        /// <param name="addOddNumberOfItems">If true add an entry to <paramref name="targetList"/> with <see cref="Left"/> != null and <see cref="Right"/> == null if <paramref name="sourceList"/> has an odd number of elements</param>
        public static void BuildList(IEnumerable<T> sourceList, IList<TwoColumnsViewModel<T>> targetList, bool addOddNumberOfItems = true)
        {
            var item = new TwoColumnsViewModel<T>();
            foreach (var entry in sourceList)
            {
                // An entry that is itself null leaves Left empty, so the next entry fills Left
                // instead of Right.
                if (item.Left == null)
                    item.Left = entry;
                else
                {
                    item.Right = entry;
                    targetList.Add(item);
                    item = new TwoColumnsViewModel<T>();
                }
            }
            // The item that is still pending is never added unless the flag is set; a pending item
            // that is empty is never added.
            if (addOddNumberOfItems && item.Left != null && item.Right == null)
            {
                targetList.Add(item);
            }
        }

        public T Left { get; set; }
        public T Right { get; set; }
    }
}
