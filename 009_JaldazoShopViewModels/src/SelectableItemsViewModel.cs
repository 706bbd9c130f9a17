/*
 * Provides single selection over a list of items, each with its own Selected flag. The selection
 * is not stored; it is found as the first flagged item, and setting it clears every other flag.
 * Only the item list is serialized, so the selection travels inside the items' flags.
 */
using Jaldazo.Utils.Extensions;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;

namespace Jaldazo.Shop.ViewModels
{
    [DataContract]
    public class SelectableItemsViewModel<T> : ViewModelBase where T : SelectableItemViewModel
    {
        bool _calculating = false;

        [IgnoreDataMember]
        public T SelectedItem
        {
            // Returns null when nothing is flagged; if several items are flagged, the earliest one
            // wins.
            get => _items.FirstOrDefault(x => x.Selected);

            set
            {
                // Set while the loop runs so that Item_PropertyChanged ignores the Selected
                // changes this setter makes itself.
                _calculating = true;
                foreach (var i in _items)
                {
                    if (!Object.ReferenceEquals(value, i) && i != null)
                    {
                        i.Selected = false;
                    }
                }
            
                // A null value just clears all flags. A value not in the list still gets flagged,
                // but the getter then returns null because every listed item was cleared.
                if (value != null)
                {
                    value.Selected = true;
                }

                RaisePropertyChanged(nameof(SelectedItem));
                _calculating = false;
            }
        }

        [DataMember]
        List<T> _items = new();

        /// <summary>
        /// Returns a copy, so items can only be added through AddItem, which also subscribes to
        /// their changes.
        /// </summary>
        public T[] Items => _items.ToArray();

        public void AddItem(T item)
        {
            _items.Add(item);
            item.PropertyChanged += Item_PropertyChanged;
        }

        public void AddRange(IEnumerable<T> list)
        {
            foreach (var i in list)
            {
                AddItem(i);
            }
        }

        void Item_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (!_calculating && e.PropertyName == nameof(SelectableItemViewModel.Selected))
            {
                T item = (T)sender;
                bool selected = item.Selected;
            }
        }

        /// <summary>
        /// Yields, for example, "SelectedItem: Selected", or "SelectedItem: " when nothing is
        /// selected.
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0}: {1}", nameof(SelectedItem), SelectedItem);
        }
    }
}
