/*
 * Builds a horizontal row of small round colour swatches from a list of hex colour strings,
 * optionally followed by a text label. SetContent rebuilds the whole row each time it is called:
 * from the constructor, from the ItemsSource setter, and after every binding-context change. The
 * property-changed callback is empty. A binding writes through SetValue rather than the CLR
 * setter, so bound lists appear only once OnBindingContextChanged or a direct assignment triggers
 * a rebuild.
 */
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Jaldazo.XamarinApp.Controls
{
    public class JaldazoVariationColors : ContentView
    {
        #region ItemsSource
        public static readonly BindableProperty ItemsSourceProperty =
               BindableProperty.Create("ItemsSource",
                       typeof(System.Collections.IEnumerable), typeof(JaldazoVariationColors), null,
                       propertyChanged: ItemsPropertyChanged);

        public System.Collections.IEnumerable ItemsSource
        {
            get { return (System.Collections.IEnumerable)GetValue(ItemsSourceProperty); }
            set
            {
                SetValue(ItemsSourceProperty, value);
                SetContent();
            }
        }
        #endregion ItemsSource

        public static readonly BindableProperty TextProperty =
               BindableProperty.Create("Text",
                        typeof(string), typeof(JaldazoVariationColors), string.Empty,
                        defaultBindingMode: BindingMode.Default);

        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set
            {
                SetValue(TextProperty, value);
            }
        }

        public JaldazoVariationColors()
        {
            // ItemsSource still has its null default here, so this call leaves Content unset.
            SetContent();
        }

        static void ItemsPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
        }
        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            SetContent();
        }

        public void SetContent()
        {
            JaldazoStackLayout wrapper = new JaldazoStackLayout
            {
                Orientation = StackOrientation.Horizontal,
            };

            // With a null source, SetContent returns early and whatever Content was set earlier
            // stays in place.
            if (ItemsSource != null)
            {
                int i = 0;
                var brwhite = Color.FromHex("#ffffff");
                foreach (var item in ItemsSource)
                {
                    // Each item is read as a string and parsed as a hex colour.
                    var br = Color.FromHex(item as string);
                    // A 12 by 12 frame with corner radius 6 is drawn as a circle, and the white
                    // border keeps overlapping circles visually apart.
                    var frame = new Frame
                    {
                    	WidthRequest = 12,
                        HeightRequest = 12,
                        BackgroundColor = br,
                        VerticalOptions = LayoutOptions.Center,
                        HorizontalOptions = LayoutOptions.Center,
                        BorderColor = brwhite,
                        HasShadow = false,
                        CornerRadius = 6.0f,
                        Padding = 0,
                        IsClippedToBounds = true,
                    };
                    if (i == 0)
                    {
                        frame.Margin = new Thickness(0, 0, 0, 0);
                    }
                    else {
                        // Every swatch after the first is shifted left by 5, so neighbours
                        // overlap. For example, three swatches take 12 + 7 + 7 = 26 units of
                        // width.
                        frame.Margin = new Thickness(-5, 0, 0, 0);
                    }
                    
                    wrapper.Children.Add(frame);
                    i++;
                }
                // The label is added only when at least one swatch exists and Text is non-empty.
                if (i > 0 && !string.IsNullOrEmpty(Text))
                {
                    wrapper.Children.Add(new Label { Text = Text, Style = ((Style)Application.Current.Resources["Netto12LeftRegularBlack"]) });
                }
                // The new row replaces the previous content entirely. An empty source yields an
                // empty row.
                Content = wrapper;
            }
        }
    }
}
