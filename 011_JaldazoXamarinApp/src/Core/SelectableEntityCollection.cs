/*
 * An observable collection of selectable entities that keeps at most one selected item, given
 * through SelectedItem.
 */
using Jaldazo.Shop.ViewModels;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;

namespace Jaldazo.XamarinApp.Core
{
    public class SelectableEntityCollection<T> : ObservableCollection<SelectableEntity<T>>
    {
        public SelectableEntityCollection()
        {
        }

        public SelectableEntityCollection(IEnumerable<T> values, System.Func<T, string> getText)
        {
            // The Select is lazy, so getText runs once per value while AddItems enumerates it.
            AddItems(values.Select(x => new SelectableEntity<T>
            {
                Entity = x,
                Text = getText(x)
            }));
        }

        public SelectableEntityCollection(IEnumerable<SelectableEntity<T>> values)
        {
            AddItems(values);
        }

        public void AddItems(IEnumerable<SelectableEntity<T>> values)
        {
            foreach (var value in values)
            {
                // Only items added through AddItems are subscribed; items added with plain Add are
                // not.
                value.PropertyChanged += Item_PropertyChanged;
                this.Add(value);
            }
        }

        private SelectableEntity<T> _selectedItem;

        public SelectableEntity<T> SelectedItem
        {
            get
            {
                return _selectedItem;
            }
            set
            {
                // Assigning the current item again does nothing and raises no event, even if its
                // Selected flag was changed elsewhere.
                if (this._selectedItem != value)
                {
                    this._selectedItem = value;
                    if (this._selectedItem != null)
                    {
                        this._selectedItem.Selected = true;
                    }

                    // If item B is set while A is selected, B becomes Selected and A and all other
                    // items are cleared. Setting null, or an item not in the collection, clears
                    // every item in the collection.
                    if (this._selectedItem == null || this._selectedItem.Selected)
                    {
                        foreach (var item in this)
                        {
                            if (item != this._selectedItem)
                            {
                                item.Selected = false;
                            }
                        }
                    }

                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(SelectedItem)));
                }
            }
        }

        private void Item_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(SelectableItem.Selected))
            {
            }
        }
    }
}
