/*
 * Builds a tabbed view whose header row and body are rebuilt from scratch by Rebuild whenever the
 * tab collection, the selected index or a header styling property changes. Header taps and body
 * swipes only set SelectedTabIndex, and its change handler runs Rebuild, so everything on screen
 * derives from ItemSource and the bindable properties. Every tab's content sits in the same body
 * grid cell, and only the selected one is visible.
 */
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using Jaldazo.XamarinApp.Converters;
using Xamarin.Forms;

namespace Jaldazo.XamarinApp.Controls
{
    /// <summary>
    /// Tabs with a header row (one text per tab, the selected one underlined) above the selected
    /// tab's content. A header tap selects its tab; with IsSwipeEnabled a swipe moves to the
    /// neighbouring tab. SelectedTabIndex binds both ways.
    /// </summary>
    [ContentProperty(nameof(ItemSource))]
    public class TabViewControl : ContentView
    {
        /// <summary>
        /// Two-way by default, so a bound page model sees taps and swipes. With an index outside
        /// the tabs, such as -1, no tab matches and every tab's content is hidden.
        /// </summary>
        public static readonly BindableProperty SelectedTabIndexProperty = BindableProperty.Create(nameof(SelectedTabIndex), typeof(int), typeof(TabViewControl), 0, BindingMode.TwoWay, propertyChanged: Rebuild);
        /// <summary>
        /// Has no change handler because it is read only when a swipe arrives, so toggling it needs
        /// no rebuild.
        /// </summary>
        public static readonly BindableProperty IsSwipeEnabledProperty = BindableProperty.Create(nameof(IsSwipeEnabled), typeof(bool), typeof(TabViewControl), true);
        public static readonly BindableProperty HeaderBackgroundColorProperty = BindableProperty.Create(nameof(HeaderBackgroundColor), typeof(Color), typeof(TabViewControl), Color.White, propertyChanged: Rebuild);
        public static readonly BindableProperty HeaderSelectionUnderlineColorProperty = BindableProperty.Create(nameof(HeaderSelectionUnderlineColor), typeof(Color), typeof(TabViewControl), Color.Black, propertyChanged: Rebuild);
        public static readonly BindableProperty HeaderSelectionUnderlineThicknessProperty = BindableProperty.Create(nameof(HeaderSelectionUnderlineThickness), typeof(double), typeof(TabViewControl), 1d, propertyChanged: Rebuild);
        public static readonly BindableProperty HeaderTabTextColorProperty = BindableProperty.Create(nameof(HeaderTabTextColor), typeof(Color), typeof(TabViewControl), Color.Black, propertyChanged: Rebuild);
        public static readonly BindableProperty HeaderTabTextFontFamilyProperty = BindableProperty.Create(nameof(HeaderTabTextFontFamily), typeof(string), typeof(TabViewControl), null, propertyChanged: Rebuild);
        public static readonly BindableProperty HeaderTabTextFontSizeProperty = BindableProperty.Create(nameof(HeaderTabTextFontSize), typeof(double), typeof(TabViewControl), 14d, propertyChanged: Rebuild);

        private readonly Grid _header = new Grid { ColumnSpacing = 0, RowSpacing = 0 };
        private readonly Grid _body = new Grid();
        /// <summary>
        /// Rebuild uses it to pick each underline's colour from whether that tab is selected,
        /// passing the control as the converter parameter.
        /// </summary>
        private readonly SelectedTabHeaderToTabBackgroundColorConverter _underlineColor = new SelectedTabHeaderToTabBackgroundColorConverter();

        public TabViewControl()
        {
            // Rebuild ignores its old and new values, so nulls are passed. Tabs added through the
            // content property arrive one at a time, and each one triggers a full rebuild.
            ItemSource.CollectionChanged += (s, e) => Rebuild(this, null, null);
            var left = new SwipeGestureRecognizer { Direction = SwipeDirection.Left };
            // A left swipe moves to the next, higher index and a right swipe to the previous one.
            // The recognizers sit on the body only, so swiping the header does nothing.
            left.Swiped += (s, e) => Swipe(1);
            var right = new SwipeGestureRecognizer { Direction = SwipeDirection.Right };
            right.Swiped += (s, e) => Swipe(-1);
            _body.GestureRecognizers.Add(left);
            _body.GestureRecognizers.Add(right);
            Content = new StackLayout { Spacing = 0, Children = { _header, _body } };
        }

        public ObservableCollection<TabItem> ItemSource { get; } = new ObservableCollection<TabItem>();

        public int SelectedTabIndex { get => (int)GetValue(SelectedTabIndexProperty); set => SetValue(SelectedTabIndexProperty, value); }
        public bool IsSwipeEnabled { get => (bool)GetValue(IsSwipeEnabledProperty); set => SetValue(IsSwipeEnabledProperty, value); }
        public Color HeaderBackgroundColor { get => (Color)GetValue(HeaderBackgroundColorProperty); set => SetValue(HeaderBackgroundColorProperty, value); }
        public Color HeaderSelectionUnderlineColor { get => (Color)GetValue(HeaderSelectionUnderlineColorProperty); set => SetValue(HeaderSelectionUnderlineColorProperty, value); }
        public double HeaderSelectionUnderlineThickness { get => (double)GetValue(HeaderSelectionUnderlineThicknessProperty); set => SetValue(HeaderSelectionUnderlineThicknessProperty, value); }
        public Color HeaderTabTextColor { get => (Color)GetValue(HeaderTabTextColorProperty); set => SetValue(HeaderTabTextColorProperty, value); }
        public string HeaderTabTextFontFamily { get => (string)GetValue(HeaderTabTextFontFamilyProperty); set => SetValue(HeaderTabTextFontFamilyProperty, value); }
        public double HeaderTabTextFontSize { get => (double)GetValue(HeaderTabTextFontSizeProperty); set => SetValue(HeaderTabTextFontSizeProperty, value); }

        private void Swipe(int step)
        {
            // With 3 tabs at index 2, a left swipe gives 3, which is out of range, so nothing
            // changes. At index 0 a right swipe gives -1, which is also ignored.
            int next = SelectedTabIndex + step;
            if (IsSwipeEnabled && next >= 0 && next < ItemSource.Count)
                SelectedTabIndex = next;
        }

        private static void Rebuild(BindableObject bindable, object oldValue, object newValue)
        {
            var control = (TabViewControl)bindable;
            // Children and columns are both cleared, otherwise headers and column definitions from
            // earlier builds would pile up.
            control._header.Children.Clear();
            control._header.ColumnDefinitions.Clear();
            control._header.BackgroundColor = control.HeaderBackgroundColor;
            control._body.Children.Clear();

            for (int i = 0; i < control.ItemSource.Count; i++)
            {
                var tab = control.ItemSource[i];
                // The tap lambda captures this per-iteration copy. A captured i would be shared by
                // every lambda and hold Count by the time any tap fires.
                int index = i;
                bool selected = index == control.SelectedTabIndex;
                control._header.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

                var title = new Label
                {
                    HorizontalTextAlignment = TextAlignment.Center,
                    Padding = new Thickness(0, 12),
                    TextColor = control.HeaderTabTextColor,
                    FontSize = control.HeaderTabTextFontSize,
                    FontFamily = tab.HeaderTabTextFontFamily ?? control.HeaderTabTextFontFamily,
                };
                // Bound to the tab itself, so renaming a tab updates its header without a rebuild.
                title.SetBinding(Label.TextProperty, new Binding(nameof(TabItem.HeaderText), source: tab));
                var underline = new BoxView
                {
                    HeightRequest = control.HeaderSelectionUnderlineThickness,
                    Color = (Color)control._underlineColor.Convert(selected, typeof(Color), control, null),
                };
                var header = new StackLayout { Spacing = 0, Children = { title, underline } };
                var tap = new TapGestureRecognizer();
                // Setting the index rebuilds through its change handler. Tapping the tab that is
                // already selected sets an equal value, which raises no change.
                tap.Tapped += (s, e) => control.SelectedTabIndex = index;
                header.GestureRecognizers.Add(tap);
                Grid.SetColumn(header, index);
                control._header.Children.Add(header);

                // Tabs are re-added after each Clear and all share one cell, so visibility alone
                // decides which content shows.
                tab.IsVisible = selected;
                control._body.Children.Add(tab);
            }
        }
    }
}
