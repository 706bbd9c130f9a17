/*
 * Builds the view tree for a canceled-order timeline in code: a two-column grid with a thin grey
 * vertical line, a black order icon next to an order title and date, and a red cancel icon next to
 * a cancel label. Colors and styles come from FindStaticResource, which looks in the card's own
 * resources before the application's. Titles bind to the Translations indexer of
 * App.LanguageService, while the date binds to whatever binding context the grid inherits.
 */
using Xamarin.Forms;

namespace Jaldazo.XamarinApp.Controls
{
    public partial class ShippingInformationCard : ContentView
    {
        /// <summary>
        /// Each call creates a new grid. Row 0 holds the order entry and row 2 holds the cancel
        /// entry, and the star row between them stretches to push them apart.
        /// </summary>
        private object LoadDataTemplate()
        {
            var grid = new JaldazoGrid
            {
                Margin = new Thickness(0, 16, 0, 0),
                RowDefinitions = (RowDefinitionCollection)new RowDefinitionCollectionTypeConverter().ConvertFromInvariantString("auto,*,auto"),
                ColumnDefinitions = (ColumnDefinitionCollection)new ColumnDefinitionCollectionTypeConverter().ConvertFromInvariantString("50,*"),
                ColumnSpacing = 24,
                RowSpacing = 0
            };

            var line = new BoxView
            {
                Margin = new Thickness(10),
                BackgroundColor = new Color(0.886274516582489, 0.886274516582489, 0.886274516582489, 1d),
                WidthRequest = 1,
                HorizontalOptions = LayoutOptions.Center
            };
            // The line starts in row 0 and spans downward, so it runs behind both icons and joins
            // them visually.
            Grid.SetRowSpan(line, 5);
            grid.Children.Add(line);

            var orderIconFrame = new Frame
            {
                BackgroundColor = (Color)FindStaticResource("ColorBlack"),
                Style = (Style)FindStaticResource("IconStyle"),
                Content = new Image
                {
                    Source = (ImageSource)new ImageSourceConverter().ConvertFromInvariantString("document_white"),
                    VerticalOptions = LayoutOptions.Center,
                    HorizontalOptions = LayoutOptions.Center,
                    HeightRequest = 16
                }
            };
            // It is added after the line and shares its default cell at row 0, column 0, so it is
            // drawn on top of the line.
            grid.Children.Add(orderIconFrame);

            var cancelIconFrame = new Frame();
            Grid.SetRow(cancelIconFrame, 2);
            cancelIconFrame.BackgroundColor = (Color)FindStaticResource("ColorError");
            cancelIconFrame.BorderColor = (Color)FindStaticResource("ColorWhite");
            cancelIconFrame.Style = (Style)FindStaticResource("IconStyle");
            cancelIconFrame.Content = new Image
            {
                Source = (ImageSource)new ImageSourceConverter().ConvertFromInvariantString("close_white"),
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center,
                HeightRequest = 16
            };
            grid.Children.Add(cancelIconFrame);

            var orderLayout = new JaldazoStackLayout
            {
                VerticalOptions = LayoutOptions.Center
            };
            Grid.SetColumn(orderLayout, 1);

            var dateTitleLabel = new Label();
            dateTitleLabel.SetBinding(Label.TextProperty, new Binding("Translations[ShippingInformationCard_Order]", source: App.LanguageService));
            dateTitleLabel.Style = (Style)FindStaticResource("Netto18LeftBoldBlack");
            orderLayout.Children.Add(dateTitleLabel);

            var dateLabel = new Label();
            // The path has no source, so it resolves against the inherited BindingContext.
            dateLabel.SetBinding(Label.TextProperty, new Binding("OrderedDate"));
            dateLabel.Style = (Style)FindStaticResource("Netto10LeftRegularGrey");
            orderLayout.Children.Add(dateLabel);

            grid.Children.Add(orderLayout);

            var cancelLayout = new JaldazoStackLayout
            {
                VerticalOptions = LayoutOptions.Center
            };
            Grid.SetRow(cancelLayout, 2);
            Grid.SetColumn(cancelLayout, 1);

            var cancelLabel = new Label();
            cancelLabel.SetBinding(Label.TextProperty, new Binding("Translations[ShippingInformationCard_Cancel]", source: App.LanguageService));
            cancelLabel.Style = (Style)FindStaticResource("Netto18LeftRegularGrey");
            cancelLayout.Children.Add(cancelLabel);

            grid.Children.Add(cancelLayout);

            return grid;
        }

        private object FindStaticResource(string key)
        {
            // The local dictionary is checked first, so a key defined on this card overrides the
            // application-wide value.
            if (Resources != null && Resources.TryGetValue(key, out var value))
            {
                return value;
            }

            if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
            {
                return value;
            }

            // Null is returned when neither dictionary has the key. Callers that unbox it to Color
            // then throw, while a cast to Style simply yields null.
            return null;
        }
    }
}
