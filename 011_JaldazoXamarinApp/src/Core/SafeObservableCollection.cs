/*
 * An ObservableCollection that lets callers raise CollectionChanged themselves and whose ToString
 * reports the item count, for example "3 items".
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;

namespace Jaldazo.XamarinApp.Core
{
    public class SafeObservableCollection<T> : ObservableCollection<T>
    {
        public SafeObservableCollection()
        {
        }

        public SafeObservableCollection(IEnumerable<T> collection) : base(collection)
        {
        }

        public SafeObservableCollection(List<T> list)
          : base(list)
        {
        }

        public void RaiseCollectionChanged(NotifyCollectionChangedEventArgs args)
        {
            this.OnCollectionChanged(args);
        }

        protected override void ClearItems()
        {
            // Items is the inner list, so these removals raise no CollectionChanged or property
            // change events by themselves. Callers can signal the change through
            // RaiseCollectionChanged.
            while (this.Items.Any())
            {
                this.Items.RemoveAt(0);
            }
        }

        public override string ToString()
        {
            return string.Format("{0} items", this.Count);
        }
    }
}
