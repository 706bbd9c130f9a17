using Jaldazo.XamarinApp.ViewModels;
using Xamarin.Forms;

namespace Jaldazo.XamarinApp.Controls.Rows
{
    /// <summary>
    /// A row of the main menu: the menu item's text with an arrow and a divider below. A tap runs
    /// the ItemTappedCommand of the page model that shows the row (main menu, dashboard, landing page)
    /// with the item.
    /// </summary>
    public class JaldazoMainMenuRow : ItemTappedContentView
    {
        public JaldazoMainMenuRow()
        {
            var text = new Label { VerticalTextAlignment = TextAlignment.Center, FontSize = 18 };
            text.SetBinding(Label.TextProperty, "Text");
            var arrow = new Image { Source = "arrow_right", HorizontalOptions = LayoutOptions.End };
            var row = new Grid
            {
                Padding = new Thickness(16, 0),
                HeightRequest = 56,
                ColumnDefinitions = { new ColumnDefinition { Width = GridLength.Star }, new ColumnDefinition { Width = GridLength.Auto } },
            };
            row.Children.Add(text, 0, 0);
            row.Children.Add(arrow, 1, 0);
            var divider = new BoxView { HeightRequest = 1, Color = Color.FromHex("#d9d9d9") };

            var layout = new StackLayout { Spacing = 0, Children = { row, divider } };
            var tap = new TapGestureRecognizer();
            tap.Tapped += Item_Tapped;
            layout.GestureRecognizers.Add(tap);
            Content = layout;

            SetBinding(ItemTappedCommandProperty, new Binding(nameof(BasePageModel.ItemTappedCommand),
                source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestorBindingContext, typeof(BasePageModel))));
        }
    }
}
