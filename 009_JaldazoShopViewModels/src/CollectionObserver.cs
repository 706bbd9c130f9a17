using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;

namespace Jaldazo.Shop.ViewModels
{
    /// <summary>
    /// Reports the PropertyChanged events of every item in an observable collection through
    /// ItemChanged (the sender is the item), following items as they are added, removed or
    /// replaced. While muted, no ItemChanged is raised.
    /// </summary>
    public class CollectionObserver<T> where T : INotifyPropertyChanged
    {
        private ObservableCollection<T> _collection;
        private readonly List<T> _observed = new List<T>();
        private bool _muted;

        public CollectionObserver(ObservableCollection<T> collection)
        {
            Observe(collection);
        }

        public event PropertyChangedEventHandler ItemChanged;

        /// <summary>
        /// Stops watching the current collection and its items and watches the given one instead.
        /// </summary>
        public void Observe(ObservableCollection<T> collection)
        {
            if (_collection != null)
                _collection.CollectionChanged -= Collection_CollectionChanged;
            Detach();
            _collection = collection;
            if (_collection != null)
            {
                _collection.CollectionChanged += Collection_CollectionChanged;
                Attach(_collection);
            }
        }

        public void MuteEvents()
        {
            _muted = true;
        }

        public void UnmuteEvents()
        {
            _muted = false;
        }

        private void Collection_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Reset (Clear) gives no old items, so the whole set is attached anew.
            Detach();
            Attach(_collection);
        }

        private void Attach(IEnumerable<T> items)
        {
            foreach (var item in items)
            {
                if (item == null)
                    continue;
                item.PropertyChanged += Item_PropertyChanged;
                _observed.Add(item);
            }
        }

        private void Detach()
        {
            foreach (var item in _observed)
                item.PropertyChanged -= Item_PropertyChanged;
            _observed.Clear();
        }

        private void Item_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (!_muted)
                ItemChanged?.Invoke(sender, e);
        }
    }
}
