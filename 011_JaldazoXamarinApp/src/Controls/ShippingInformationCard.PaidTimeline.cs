/*
 * Builds, in code, a four-step vertical timeline (order, pay, ship, deliver) as a two-column grid.
 * Column 0 holds a thin line running the full height with an icon frame at each even row. Column 1
 * holds a label stack beside each icon. Colours and styles come from the application-wide resource
 * dictionary. Step labels bind to the language service. Only the order step also shows a date,
 * bound to the inherited binding context.
 */
using Xamarin.Forms;

namespace Jaldazo.XamarinApp.Controls {

    public partial class ShippingInformationCard : ContentView {

        private sealed partial class StepsTemplate {

            internal object LoadDataTemplate() {
                // Shared by the connecting line and the border of the three later icon frames.
                Color lineColor = Color.FromHex("#E2E2E2");

                // Auto rows 0, 2, 4 and 6 hold the steps; the star rows between them split any
                // spare height evenly as gaps. The fixed 50-unit column keeps every icon on the
                // same vertical axis.
                JaldazoGrid grid = new JaldazoGrid {
                    Margin = new Thickness(0, 16, 0, 0),
                    ColumnSpacing = 24,
                    RowSpacing = 0,
                    RowDefinitions = {
                        new RowDefinition { Height = GridLength.Auto },
                        new RowDefinition { Height = GridLength.Star },
                        new RowDefinition { Height = GridLength.Auto },
                        new RowDefinition { Height = GridLength.Star },
                        new RowDefinition { Height = GridLength.Auto },
                        new RowDefinition { Height = GridLength.Star },
                        new RowDefinition { Height = GridLength.Auto }
                    },
                    ColumnDefinitions = {
                        new ColumnDefinition { Width = new GridLength(50) },
                        new ColumnDefinition { Width = GridLength.Star }
                    }
                };

                // A 1-unit-wide centred BoxView forms the vertical connector. Its margin of 10
                // insets both ends from the grid's top and bottom.
                BoxView line = new BoxView {
                    Margin = new Thickness(10),
                    BackgroundColor = lineColor,
                    WidthRequest = 1,
                    HorizontalOptions = LayoutOptions.Center
                };
                // Spanning all seven rows lets the line pass behind every icon. Adding it before
                // the frames places it under them in drawing order.
                Grid.SetRowSpan(line, 7);
                grid.Children.Add(line);

                // Row and column are left at their default of 0, so this is the first step. Unlike
                // the others, it has no border.
                Frame orderedFrame = new Frame {
                    BackgroundColor = (Color)FindResource("ColorBlackGrey"),
                    Style = (Style)FindResource("IconStyle"),
                    Content = CreateIcon("document_white")
                };
                grid.Children.Add(orderedFrame);

                // The paid step uses a darker fill than the white shipped and delivered steps.
                Frame paidFrame = new Frame {
                    BackgroundColor = (Color)FindResource("ColorBlackish"),
                    BorderColor = lineColor,
                    Style = (Style)FindResource("IconStyle"),
                    Content = CreateIcon("payment_white")
                };
                Grid.SetRow(paidFrame, 2);
                grid.Children.Add(paidFrame);

                Frame shippedFrame = new Frame {
                    BackgroundColor = (Color)FindResource("ColorWhite"),
                    BorderColor = lineColor,
                    Style = (Style)FindResource("IconStyle"),
                    Content = CreateIcon("transport")
                };
                Grid.SetRow(shippedFrame, 4);
                grid.Children.Add(shippedFrame);

                Frame deliveredFrame = new Frame {
                    BackgroundColor = (Color)FindResource("ColorWhite"),
                    BorderColor = lineColor,
                    Style = (Style)FindResource("IconStyle"),
                    Content = CreateIcon("delivered")
                };
                Grid.SetRow(deliveredFrame, 6);
                grid.Children.Add(deliveredFrame);

                // The order stack stays in row 0 and is moved only to column 1.
                JaldazoStackLayout orderStack = new JaldazoStackLayout { VerticalOptions = LayoutOptions.Center };
                Grid.SetColumn(orderStack, 1);
                orderStack.Children.Add(CreateTranslatedLabel("Translations[ShippingInformationCard_Order]", "Netto18LeftRegularGrey"));
                Label dateLabel = new Label { Style = (Style)FindResource("Netto10LeftRegularGrey") };
                // The binding has no explicit source, so "OrderedDate" resolves against whatever
                // binding context the grid inherits.
                dateLabel.SetBinding(Label.TextProperty, new Binding("OrderedDate"));
                orderStack.Children.Add(dateLabel);
                grid.Children.Add(orderStack);

                JaldazoStackLayout payStack = new JaldazoStackLayout { VerticalOptions = LayoutOptions.Center };
                Grid.SetRow(payStack, 2);
                Grid.SetColumn(payStack, 1);
                // Only the pay label uses a bold black style; the other three step titles share
                // the regular grey style.
                payStack.Children.Add(CreateTranslatedLabel("Translations[ShippingInformationCard_Pay]", "Netto18LeftBoldBlack"));
                grid.Children.Add(payStack);

                JaldazoStackLayout shipStack = new JaldazoStackLayout { VerticalOptions = LayoutOptions.Center };
                Grid.SetRow(shipStack, 4);
                Grid.SetColumn(shipStack, 1);
                shipStack.Children.Add(CreateTranslatedLabel("Translations[ShippingInformationCard_Ship]", "Netto18LeftRegularGrey"));
                grid.Children.Add(shipStack);

                JaldazoStackLayout deliveryStack = new JaldazoStackLayout { VerticalOptions = LayoutOptions.Center };
                Grid.SetRow(deliveryStack, 6);
                Grid.SetColumn(deliveryStack, 1);
                deliveryStack.Children.Add(CreateTranslatedLabel("Translations[ShippingInformationCard_Delivery]", "Netto18LeftRegularGrey"));
                grid.Children.Add(deliveryStack);

                return grid;
            }

            /// <summary>
            /// The string is converted implicitly to an ImageSource. The fixed height of 16 keeps
            /// every icon the same size inside its frame.
            /// </summary>
            private static Image CreateIcon(string source) {
                return new Image {
                    Source = source,
                    VerticalOptions = LayoutOptions.Center,
                    HorizontalOptions = LayoutOptions.Center,
                    HeightRequest = 16
                };
            }

            private static Label CreateTranslatedLabel(string path, string styleKey) {
                Label label = new Label();
                // The explicit source makes the path resolve through the language service's
                // Translations indexer instead of the card's binding context.
                label.SetBinding(Label.TextProperty, new Binding(path, source: App.LanguageService));
                label.Style = (Style)FindResource(styleKey);
                return label;
            }

            /// <summary>
            /// Reads straight from Application.Current.Resources. The callers' casts to Color or
            /// Style need each key to hold a value of that type.
            /// </summary>
            private static object FindResource(string key) {
                return Application.Current.Resources[key];
            }
        }
    }
}
