/*
 * Wraps entities in SelectableEntity items inside an observable collection that behaves like a
 * single-selection list. A CollectionObserver forwards item property changes to
 * Item_PropertyChanged. When an item becomes selected, every other item is unselected, and then a
 * Selected property change and SelectionChanged are raised. SelectedEntity reads the entity of the
 * first selected item. When SelectedEntity is set, it selects the item whose entity equals the
 * value, which then runs that same path.
 */
using Jaldazo.Utils.Helpers;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System;

namespace Jaldazo.Shop.ViewModels
{
    public class SelectableCollectionWrapper<T> : ObservableCollection<SelectableEntity<T>> where T : class
    {
        public SelectableCollectionWrapper()
        {
            new CollectionObserver<SelectableEntity<T>>(this).ItemChanged += Item_PropertyChanged; ;
        }

        /// <summary>
        /// Each value is wrapped in a new entity that starts unselected; a null values sequence
        /// makes Select throw.
        /// </summary>
        public SelectableCollectionWrapper(System.Collections.Generic.IEnumerable<T> values) : base(values.Select(y => new SelectableEntity<T> { Entity = y }))
        {
            new CollectionObserver<SelectableEntity<T>>(this).ItemChanged += Item_PropertyChanged;
        }

        public event System.EventHandler SelectionChanged;

        private void Item_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Selected")
            {
                SelectableEntity<T> entity = sender as SelectableEntity<T>;
                // Only a change to true acts here, so unselecting the other items in
                // CalculateSelectedState does not start another round. Example: selecting B while
                // A is selected raises SelectionChanged once.
                if (entity != null && entity.Selected)
                {
                    CalculateSelectedState(entity);
                    OnPropertyChanged(new PropertyChangedEventArgs("Selected"));
                    SelectionChanged?.Invoke(this, new EventArgs());
                }
            }
        }

        private void CalculateSelectedState(SelectableEntity<T> selected)
        {
            if (selected.Selected)
            {
                //Unselect others
                System.Collections.Generic.IEnumerable<SelectableEntity<T>> unselect = this.Where(x => x != selected);
                foreach (SelectableEntity<T> item in unselect)
                {
                    item.Selected = false;
                }
            }
        }

        public T SelectedEntity
        {
            get
            {
                // With several items selected, the first in collection order wins; with none
                // selected, the result is null.
                SelectableEntity<T> selected = this.FirstOrDefault(x => x.Selected);
                if (selected == null)
                {
                    return default(T);
                }

                return selected.Entity;
            }
            set
            {
                // A null value clears only the first selected item and raises Selected directly,
                // because the item handler ignores deselection; SelectionChanged is not raised in
                // this case.
                if (value == null)
                {
                    //Remove selected
                    SelectableEntity<T> selected = this.FirstOrDefault(x => x.Selected);
                    if (selected != null)
                    {
                        selected.Selected = false;
                        OnPropertyChanged(new PropertyChangedEventArgs("Selected"));
                    }
                }
                else
                {
                    // Matches by Equals on the entity. A value that is not in the collection
                    // changes nothing, and an already selected match is left as it is, so no event
                    // fires.
                    SelectableEntity<T> found = this.FirstOrDefault(x => x.Entity != null && x.Entity.Equals(value));
                    if (found != null)
                    {
                        if (!found.Selected)
                        {
                            found.Selected = true;
                        }
                    }
                }
            }
        }

    }
}
