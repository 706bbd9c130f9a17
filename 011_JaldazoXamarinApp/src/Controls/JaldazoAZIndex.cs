/*
 * Builds a vertical A-to-Z index: a single grid column 40 units wide with one 16-unit row per
 * letter, each row holding a centered, bold label. All 26 labels share one tap recognizer. Its
 * handler raises IndexTapped with the tapped label's text, so subscribers receive the letter as a
 * string such as "M".
 */
using System;
using Xamarin.Forms;

namespace Jaldazo.XamarinApp.Controls
{
    public class JaldazoAZIndex : JaldazoStackLayout
    {
        public JaldazoAZIndex()
        {
            Grid grid = new Grid
            {
                ColumnSpacing = 0,
                RowSpacing = 0,
                Margin = 0,
                Padding = 0,
                ColumnDefinitions = { new ColumnDefinition { Width = new GridLength(40) } }
            };

            TapGestureRecognizer tapGestureRecognizer = new TapGestureRecognizer();
            tapGestureRecognizer.Tapped += TapGestureRecognizer_Tapped;

            int i = 0;
            // Loops 26 times, 'A' through 'Z'. The counter i is the row index, so 'C' lands in row
            // 2 and each row gets a matching 16-unit definition.
            for (char c = 'A'; c <= 'Z'; c++)
            {
                grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(16) });
                var label = new Label
                {
                    Text = $"{c}",
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    Style = (Style)Application.Current.Resources["Netto14LeftBoldBlack"],
                    HorizontalTextAlignment = TextAlignment.Center,
                    Padding = new Thickness(15, 0, 0, 0)
                };

                label.GestureRecognizers.Add(tapGestureRecognizer);

                grid.Children.Add(label, 0, i);
                i++;
            }

            Children.Add(grid);
        }

        public event EventHandler<IndexTappedEventArgs> IndexTapped;

        private void TapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
            // The sender is the label the shared recognizer fired on. Its Text is the single
            // letter set in the constructor.
            var label = (sender as Label);
            IndexTapped?.Invoke(this, new IndexTappedEventArgs { Index = label.Text});
        }
    }

    public class IndexTappedEventArgs : EventArgs
    {
        public string Index { get; set; }
    }
}
