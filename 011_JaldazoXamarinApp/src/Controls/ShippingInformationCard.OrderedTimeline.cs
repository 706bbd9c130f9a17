/*
 * Builds a vertical order timeline in code as a grid with four steps: ordered, paid, shipped and
 * delivered. Column 0 holds a thin grey line behind four round icons, and column 1 holds the step
 * captions. Steps sit on the auto-height rows 0, 2, 4 and 6, and the star rows between them share
 * the leftover height to space the steps apart. Caption text binds to App.LanguageService
 * translations. The ordered date and the paid step's visibility bind to whatever binding context
 * the returned grid inherits.
 */
using Xamarin.Forms;

namespace Jaldazo.XamarinApp.Controls
{
    public partial class ShippingInformationCard : ContentView
    {
        /// <summary>
        /// The object return type matches the Func&lt;object&gt; that a Xamarin.Forms DataTemplate
        /// constructor accepts. Each call builds a new, independent view tree.
        /// </summary>
        private object LoadDataTemplate()
        {
            // Seven rows alternate auto and star, so the auto rows (0, 2, 4, 6) fit their step
            // while the three star rows split the remaining height equally. Column 0 is fixed at
            // 50 units for icons, column 1 takes the rest, and a 24-unit gap separates them.
            JaldazoGrid jaldazoGrid = new JaldazoGrid
            {
                Margin = new Thickness(0, 16, 0, 0),
                RowDefinitions = new RowDefinitionCollection
                {
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Star },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Star },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Star },
                    new RowDefinition { Height = GridLength.Auto },
                },
                ColumnDefinitions = new ColumnDefinitionCollection
                {
                    new ColumnDefinition { Width = 50 },
                    new ColumnDefinition { Width = GridLength.Star }
                },
                ColumnSpacing = 24.0,
                RowSpacing = 0
            };

            // Vertical progress line
            BoxView progressLine = new BoxView
            {
                Margin = 10,
                BackgroundColor = Color.FromHex("#E2E2E2"),
                WidthRequest = 1,
                HorizontalOptions = LayoutOptions.Center
            };
            // With no row set, the line starts in row 0 and spans all seven rows, running the full
            // height behind every icon. Margin 10 pulls its ends in.
            Grid.SetRowSpan(progressLine, 7);
            // The line is added before the icons so that the later children draw on top of it.
            jaldazoGrid.Children.Add(progressLine);

            // Step icons
            jaldazoGrid.Children.Add(new Frame
            {
                BackgroundColor = (Color)Application.Current.Resources["ColorBlack"],
                Style = (Style)Application.Current.Resources["IconStyle"],
                Content = new Image
                {
                    Source = ImageSource.FromFile("document_white"),
                    VerticalOptions = LayoutOptions.Center,
                    HorizontalOptions = LayoutOptions.Center,
                    HeightRequest = 16
                }
            });

            // The black icon above was added without a position, so it lands in row 0, column 0,
            // and is the only filled step. This payment icon and the two after it are white with a
            // grey border.
            Frame paymentIcon = new Frame
            {
                BackgroundColor = (Color)Application.Current.Resources["ColorWhite"],
                BorderColor = Color.FromHex("#E2E2E2"),
                Style = (Style)Application.Current.Resources["IconStyle"],
                Content = new Image
                {
                    Source = ImageSource.FromFile("payment"),
                    VerticalOptions = LayoutOptions.Center,
                    HorizontalOptions = LayoutOptions.Center,
                    HeightRequest = 16
                }
            };
            // With no Source, the path resolves against the inherited binding context. When
            // IsPaidItemVisible is false the icon hides, but the line still runs through row 2.
            paymentIcon.SetBinding(VisualElement.IsVisibleProperty, new Binding { Path = "IsPaidItemVisible" });
            // Children.Add takes the column first and then the row, so this places the icon at
            // column 0, row 2.
            jaldazoGrid.Children.Add(paymentIcon, 0, 2);

            // Shipping icon goes to column 0, row 4.
            jaldazoGrid.Children.Add(new Frame
            {
                BackgroundColor = (Color)Application.Current.Resources["ColorWhite"],
                BorderColor = Color.FromHex("#E2E2E2"),
                Style = (Style)Application.Current.Resources["IconStyle"],
                Content = new Image
                {
                    Source = ImageSource.FromFile("transport"),
                    VerticalOptions = LayoutOptions.Center,
                    HorizontalOptions = LayoutOptions.Center,
                    HeightRequest = 16
                }
            }, 0, 4);
            // Delivered icon goes to column 0, row 6.
            jaldazoGrid.Children.Add(new Frame
            {
                BackgroundColor = (Color)Application.Current.Resources["ColorWhite"],
                BorderColor = Color.FromHex("#E2E2E2"),
                Style = (Style)Application.Current.Resources["IconStyle"],
                Content = new Image
                {
                    Source = ImageSource.FromFile("delivered"),
                    VerticalOptions = LayoutOptions.Center,
                    HorizontalOptions = LayoutOptions.Center,
                    HeightRequest = 16
                }
            }, 0, 6);

            // Step captions
            JaldazoStackLayout orderedDatePart = new JaldazoStackLayout
            {
                VerticalOptions = LayoutOptions.Center
            };
            // Only the column is set; the row stays at its default of 0, so this caption sits
            // beside the black ordered icon.
            Grid.SetColumn(orderedDatePart, 1);
            // Setting Source explicitly makes the caption read from the language service rather
            // than the binding context. The indexer path looks up the
            // ShippingInformationCard_Order key.
            Binding orderDateTranslationBinding = new Binding
            {
                Source = App.LanguageService,
                Path = "Translations[ShippingInformationCard_Order]"
            };
            Label orderLabel = new Label
            {
                Style = (Style)Application.Current.Resources["Netto18LeftBoldBlack"],
            };
            // The bold black style matches the filled icon, while the other three captions use a
            // regular grey style.
            orderLabel.SetBinding(Label.TextProperty, orderDateTranslationBinding);
            orderedDatePart.Children.Add(orderLabel);

            // OrderedDate comes from the inherited binding context and is shown without any string
            // format.
            Binding orderedDateBinding = new Binding { Path = "OrderedDate" };
            Label orderedDateLabel = new Label
            {
                Style = (Style)Application.Current.Resources["Netto10LeftRegularGrey"],
            };
            orderedDateLabel.SetBinding(Label.TextProperty, orderedDateBinding);
            orderedDatePart.Children.Add(orderedDateLabel);
            jaldazoGrid.Children.Add(orderedDatePart);

            // Uses the same path as the payment icon's binding, so the paid caption and its icon
            // hide or show together.
            Binding paidBind = new Binding { Path = "IsPaidItemVisible" };
            Binding paidTranslationBinding = new Binding
            {
                Source = App.LanguageService,
                Path = "Translations[ShippingInformationCard_Pay]"
            };
            JaldazoStackLayout paidPart = new JaldazoStackLayout
            {
                VerticalOptions = LayoutOptions.Center
            };
            Grid.SetRow(paidPart, 2);
            Grid.SetColumn(paidPart, 1);
            // Sets visibility on the whole stack, so the paid caption hides along with its
            // container.
            paidPart.SetBinding(JaldazoStackLayout.IsVisibleProperty, paidBind);
            Label paidLabel = new Label
            {
                Style = (Style)Application.Current.Resources["Netto18LeftRegularGrey"],
            };
            paidLabel.SetBinding(Label.TextProperty, paidTranslationBinding);
            paidPart.Children.Add(paidLabel);
            jaldazoGrid.Children.Add(paidPart);

            Binding shippingTranslationBinding = new Binding
            {
                Source = App.LanguageService,
                Path = "Translations[ShippingInformationCard_Ship]"
            };
            JaldazoStackLayout shippingPart = new JaldazoStackLayout
            {
                VerticalOptions = LayoutOptions.Center
            };
            // The shipping caption has no visibility binding and is always shown.
            Grid.SetRow(shippingPart, 4);
            Grid.SetColumn(shippingPart, 1);
            Label shippingLabel = new Label
            {
                Style = (Style)Application.Current.Resources["Netto18LeftRegularGrey"],
            };
            shippingLabel.SetBinding(Label.TextProperty, shippingTranslationBinding);
            shippingPart.Children.Add(shippingLabel);
            jaldazoGrid.Children.Add(shippingPart);

            Binding deliveredTranslationBinding = new Binding
            {
                Source = App.LanguageService,
                Path = "Translations[ShippingInformationCard_Delivery]"
            };
            JaldazoStackLayout deliveredPart = new JaldazoStackLayout
            {
                VerticalOptions = LayoutOptions.Center
            };
            // The delivered caption sits in row 6, the last auto row, aligned with the delivered
            // icon.
            Grid.SetRow(deliveredPart, 6);
            Grid.SetColumn(deliveredPart, 1);
            Label deliveredLabel = new Label
            {
                Style = (Style)Application.Current.Resources["Netto18LeftRegularGrey"],
            };
            deliveredLabel.SetBinding(Label.TextProperty, deliveredTranslationBinding);
            deliveredPart.Children.Add(deliveredLabel);
            jaldazoGrid.Children.Add(deliveredPart);

            // The grid is returned unattached; the ordered date and paid visibility only resolve
            // once it receives a binding context.
            return jaldazoGrid;
        }
    }
}
