/*
 * A selection control that shows the bound ItemsSource as rows in a collection view and keeps the
 * control's SelectedItem in step with the view's selection in both directions. When ItemsSource
 * changes, the items are wrapped in a SelectableEntityCollection together with a function that
 * turns each item into display text. SelectedItem changes push the matching row into the view.
 * View selection changes write the row's entity back to SelectedItem. Equality checks on each side
 * stop the two updates from triggering each other endlessly.
 */
using System.Collections;
using System.Linq;
using Jaldazo.Shop.ViewModels;
using Jaldazo.XamarinApp.Core;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Jaldazo.XamarinApp.Controls
{
    internal class JaldazoSelectionViewModel : ViewModelBase
    {
    }

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class JaldazoSelection
    {
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(JaldazoSelection));

        /// <summary>
        /// Two-way by default, so a row picked in the list flows back to whatever the consumer
        /// bound.
        /// </summary>
        public static readonly BindableProperty SelectedItemProperty = BindableProperty.Create(nameof(SelectedItem), typeof(object),
            typeof(JaldazoSelection), default(string), BindingMode.TwoWay);


        /// <summary>
        /// Names a property that is read by reflection from each item to produce its display text;
        /// when null, the item's own ToString is used.
        /// </summary>
        public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(JaldazoSelection));

        public IEnumerable ItemsSource
        {
            get => (IEnumerable) GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        public object SelectedItem
        {
            get => GetValue(SelectedItemProperty);
            set => SetValue(SelectedItemProperty, value);
        }

        public string Text
        {
            get => (string) GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }

        private SelectableEntityCollection<object> _items;

        public SelectableEntityCollection<object> Items
        {
            get => _items;
            set
            {
                _items = value;
                OnPropertyChanged(nameof(Items));
            }
        }

        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);

            // Runs for each bindable property change, so only the ItemsSource and SelectedItem
            // cases do extra work here.
            if (propertyName == ItemsSourceProperty.PropertyName)
            {
                if (ItemsSource == null)
                {
                    Items = null;
                }
                else
                {
                    var baseItems = ItemsSource.Cast<object>();
                    if (Text != null)
                    {
                        if (baseItems.Any())
                        {
                            // The property is looked up once on the first item's runtime type and
                            // reused for every item, so all items are expected to share that type;
                            // with Text "Name", each row shows item.Name.
                            var prop = baseItems.First().GetType().GetProperty(Text);
                            collectionView.ItemsSource =
                                new SelectableEntityCollection<object>(baseItems, value => prop.GetValue(value).ToString());
                        }
                    }
                    else
                    {
                        collectionView.ItemsSource = new SelectableEntityCollection<object>(baseItems, str => str.ToString());
                    }
                }
            }
            if (propertyName == SelectedItemProperty.PropertyName)
            {
                // Matching uses == on object, which is reference equality; a SelectedItem not
                // found among the rows leaves the view's selection unchanged.
                var matchingRow = SelectableCollection?.FirstOrDefault(x => x.Entity == SelectedItem);
                if (matchingRow != null)
                {
                    // Setting the view's selection only when it differs avoids raising
                    // SelectionChanged again for the same row.
                    if (collectionView.SelectedItem != matchingRow)
                    {
                        collectionView.SelectedItem = matchingRow;
                    }
                }
            }
        }

        private SelectableEntityCollection<object> SelectableCollection => (SelectableEntityCollection<object>) collectionView.ItemsSource;

        public JaldazoSelection()
        {
            InitializeComponent();
            collectionView.SelectionChanged += CollectionView_SelectionChanged;
        }

        private void CollectionView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var exist = (collectionView.SelectedItem as SelectableEntity<object>)?.Entity;
            // When the change came from the SelectedItem property itself, the entities already
            // match, and returning here ends the round trip.
            if (SelectedItem == exist)
            {
                return;
            }
            var rows =(collectionView.ItemsSource as SelectableEntityCollection<object>);
            // The collection's own SelectedItem is updated before the bindable SelectedItem, so
            // the row wrapper reflects the choice first.
            rows.SelectedItem = collectionView.SelectedItem as SelectableEntity<object>;
            SelectedItem = (collectionView.SelectedItem as SelectableEntity<object>)?.Entity;
        }
    }
}
