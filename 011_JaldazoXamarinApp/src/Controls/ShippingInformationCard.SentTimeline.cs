/*
 * Builds the card's shipping timeline in code as a grid of four steps: order, payment, shipping
 * and delivery. A thin gray line runs down the icon column. Each step has an icon frame in column
 * 0 and a text stack in column 1 on the same even row. Titles bind to translations on
 * App.LanguageService, while dates and the payment step's visibility bind to paths on the
 * inherited binding context. Colors and styles are looked up by key in the application's resources
 * when the grid is built.
 */
namespace Jaldazo.XamarinApp.Controls {
    using Xamarin.Forms;
    
    
    public partial class ShippingInformationCard : global::Xamarin.Forms.ContentView {
        
        private sealed class ShippingStepsTemplate {
            
            /// <summary>
            /// Shared gray for the timeline line and for the border of the frames that are flagged
            /// as bordered.
            /// </summary>
            private static readonly Color LineColor = Color.FromRgb(226, 226, 226);
            
            internal object LoadDataTemplate() {
                JaldazoGrid grid = new JaldazoGrid();
                grid.Margin = new Thickness(0, 16, 0, 0);
                // The step rows are the Auto rows 0, 2, 4 and 6, which size to their content. The
                // Star rows between them split the leftover height, so they spread the steps apart
                // evenly.
                grid.RowDefinitions = new RowDefinitionCollection {
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Star },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Star },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Star },
                    new RowDefinition { Height = GridLength.Auto }
                };
                // Column 0 has a fixed width of 50, which holds the icons and the centred 1-unit
                // line. Column 1 takes the remaining width for the step text.
                grid.ColumnDefinitions = new ColumnDefinitionCollection {
                    new ColumnDefinition { Width = 50 },
                    new ColumnDefinition { Width = GridLength.Star }
                };
                grid.ColumnSpacing = 24;
                grid.RowSpacing = 0;
                
                BoxView line = new BoxView {
                    Margin = new Thickness(10),
                    BackgroundColor = LineColor,
                    WidthRequest = 1,
                    HorizontalOptions = LayoutOptions.Center
                };
                // The line spans all seven rows so it runs behind every icon. It is added before
                // the icon frames, which are later in Children and so draw over it. The margin of
                // 10 trims the line's ends.
                Grid.SetRowSpan(line, 7);
                grid.Children.Add(line);
                
                grid.Children.Add(CreateIconFrame(0, "ColorBlackGrey", false, "document_white"));
                
                Frame paidIcon = CreateIconFrame(2, "ColorBlackGrey", true, "payment_white");
                // The icon and the step text for payment bind to the same IsPaidItemVisible flag,
                // so they show or hide together.
                paidIcon.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsPaidItemVisible"));
                grid.Children.Add(paidIcon);
                
                grid.Children.Add(CreateIconFrame(4, "ColorBlackish", false, "transport_white"));
                grid.Children.Add(CreateIconFrame(6, "ColorWhite", true, "delivered"));
                
                grid.Children.Add(CreateStep(0, "ShippingInformationCard_Order", "Netto18LeftRegularBlack", "OrderedDate"));
                
                // A null date path makes CreateStep skip the date label, so the payment step shows
                // only its title.
                JaldazoStackLayout paidStep = CreateStep(2, "ShippingInformationCard_Pay", "Netto18LeftRegularGrey", null);
                paidStep.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsPaidItemVisible"));
                grid.Children.Add(paidStep);
                
                grid.Children.Add(CreateStep(4, "ShippingInformationCard_Ship", "Netto18LeftBoldBlack", "SentDate"));
                grid.Children.Add(CreateStep(6, "ShippingInformationCard_Delivery", "Netto18LeftRegularGrey", "ExpectedDeliveryDate"));
                return grid;
            }
            
            private static Frame CreateIconFrame(int row, string colorKey, bool bordered, string icon) {
                Frame frame = new Frame {
                    BackgroundColor = FromResources<Color>(colorKey),
                    Style = FromResources<Style>("IconStyle")
                };
                if (bordered) {
                    frame.BorderColor = LineColor;
                }
                Grid.SetRow(frame, row);
                frame.Content = new Image {
                    Source = icon,
                    VerticalOptions = LayoutOptions.Center,
                    HorizontalOptions = LayoutOptions.Center,
                    HeightRequest = 16
                };
                return frame;
            }
            
            private static JaldazoStackLayout CreateStep(int row, string titleKey, string titleStyle, string datePath) {
                JaldazoStackLayout step = new JaldazoStackLayout();
                step.VerticalOptions = LayoutOptions.Center;
                Grid.SetRow(step, row);
                Grid.SetColumn(step, 1);
                
                Label title = new Label { Style = FromResources<Style>(titleStyle) };
                // The title binds with an indexer path, for example
                // "Translations[ShippingInformationCard_Pay]". Its explicit source points it at
                // the language service instead of the binding context.
                title.SetBinding(Label.TextProperty, new Binding("Translations[" + titleKey + "]", source: App.LanguageService));
                step.Children.Add(title);
                
                if (datePath != null) {
                    Label date = new Label { Style = FromResources<Style>("Netto10LeftRegularGrey") };
                    // The date path has no explicit source, so it resolves against whatever
                    // binding context the step inherits.
                    date.SetBinding(Label.TextProperty, new Binding(datePath));
                    step.Children.Add(date);
                }
                return step;
            }
            
            private static T FromResources<T>(string key) {
                // A key that is not in Resources makes the indexer throw, and a value of another
                // type makes the cast throw.
                return (T)Application.Current.Resources[key];
            }
        }
    }
}
