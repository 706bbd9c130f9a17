/*
 * Builds an order-progress timeline in code and returns it as a seven-row, two-column grid with
 * four steps: ordered, paid, shipped and delivered. A thin vertical line spans every row in the
 * narrow first column, icon frames sit in rows 0, 2, 4 and 6 of that column, and text stacks fill
 * the second column of the same rows. Step labels bind either to the inherited binding context
 * (dates and the paid-step visibility flag) or to translation entries on App.LanguageService.
 * Every style and named color is looked up through FindResource, which searches the parentValues
 * collection first, then the application resources, and throws if the key is found in neither.
 */
using System.Collections.Generic;
using Xamarin.Forms;

namespace Jaldazo.XamarinApp.Controls
{
    public partial class ShippingInformationCard : ContentView
    {
        private sealed partial class ReceivedStepsTemplate
        {
            internal object LoadDataTemplate()
            {
                // The connector line is created and added to the grid before any frame, so the
                // icon frames added later are drawn on top of it and hide it where they overlap.
                BoxView line = new BoxView();

                Image orderedImage = new Image();

                Frame orderedFrame = new Frame();

                Image paidImage = new Image();

                Frame paidFrame = new Frame();

                Image shippedImage = new Image();

                Frame shippedFrame = new Frame();

                Image deliveredImage = new Image();

                Frame deliveredFrame = new Frame();

                Label orderedTitleLabel = new Label();

                Label orderedDateLabel = new Label();

                JaldazoStackLayout orderedStack =
                    new JaldazoStackLayout();

                Label paidTitleLabel = new Label();

                JaldazoStackLayout paidStack =
                    new JaldazoStackLayout();

                Label shippedTitleLabel = new Label();

                Label shippedDateLabel = new Label();

                JaldazoStackLayout shippedStack =
                    new JaldazoStackLayout();

                Label deliveredTitleLabel = new Label();

                JaldazoStackLayout deliveredStack =
                    new JaldazoStackLayout();

                JaldazoGrid grid = new JaldazoGrid();

                grid.Margin = new Thickness(
                    0,
                    16,
                    0,
                    0);

                // Even rows 0, 2, 4 and 6 size to their content and hold the four steps, while odd
                // rows are star-sized and share the leftover height equally as spacers; column 0
                // is a fixed 50 units wide for the icons and column 1 takes the remaining width.
                grid.RowDefinitions = (RowDefinitionCollection)new RowDefinitionCollectionTypeConverter().ConvertFromInvariantString("auto,*,auto,*,auto,*,auto");

                grid.ColumnDefinitions = (ColumnDefinitionCollection)new ColumnDefinitionCollectionTypeConverter().ConvertFromInvariantString("50,*");

                grid.ColumnSpacing = 24;

                grid.RowSpacing = 0;

                // Spanning all 7 rows (its row stays at the default 0) makes the line run from the
                // first icon to the last, whatever height the spacer rows get.
                line.SetValue(
                    Grid.RowSpanProperty,
                    7);

                // With a width of 1 and centered horizontal options, the line sits in the middle
                // of the 50-unit column, at about 25 units from its left edge, and the 10-unit
                // margin shortens it at the top and bottom.
                line.Margin = new Thickness(
                    10);

                // A light grey with full opacity, the same value used for the paid frame's border.
                line.BackgroundColor = new Color(
                    0.886274516582489,
                    0.886274516582489,
                    0.886274516582489,
                    1D);

                line.WidthRequest = 1;

                line.HorizontalOptions = LayoutOptions.Center;

                grid.Children.Add(
                    (View)line);

                // No Grid.Row or Grid.Column is set, so the ordered icon stays in row 0, column 0.
                orderedFrame.BackgroundColor = (Color)FindResource("ColorBlackGrey");

                orderedFrame.Style = (Style)FindResource("IconStyle");

                orderedImage.Source = (ImageSource)new ImageSourceConverter().ConvertFromInvariantString("document_white");

                orderedImage.VerticalOptions = LayoutOptions.Center;

                orderedImage.HorizontalOptions = LayoutOptions.Center;

                orderedImage.HeightRequest = 16;

                orderedFrame.Content = orderedImage;

                grid.Children.Add(
                    (View)orderedFrame);

                paidFrame.SetValue(
                    Grid.RowProperty,
                    2);

                paidFrame.BackgroundColor = (Color)FindResource("ColorBlackGrey");

                paidFrame.BorderColor = new Color(
                    0.886274516582489,
                    0.886274516582489,
                    0.886274516582489,
                    1D);

                paidFrame.Style = (Style)FindResource("IconStyle");

                // The paid frame and the paid text stack bind to the same IsPaidItemVisible flag
                // and must be kept in step, or half of the step stays on screen. When both are
                // hidden, the auto-sized row 2 collapses, but the spacer rows and the line stay in
                // place.
                paidFrame.SetBinding(
                    VisualElement.IsVisibleProperty,
                    new Binding("IsPaidItemVisible"));

                paidImage.Source = (ImageSource)new ImageSourceConverter().ConvertFromInvariantString("payment_white");

                paidImage.VerticalOptions = LayoutOptions.Center;

                paidImage.HorizontalOptions = LayoutOptions.Center;

                paidImage.HeightRequest = 16;

                paidFrame.Content = paidImage;

                grid.Children.Add(
                    (View)paidFrame);

                shippedFrame.SetValue(
                    Grid.RowProperty,
                    4);

                shippedFrame.BackgroundColor = (Color)FindResource("ColorBlackGrey");

                shippedFrame.Style = (Style)FindResource("IconStyle");

                shippedImage.Source = (ImageSource)new ImageSourceConverter().ConvertFromInvariantString("transport_white");

                shippedImage.VerticalOptions = LayoutOptions.Center;

                shippedImage.HorizontalOptions = LayoutOptions.Center;

                shippedImage.HeightRequest = 16;

                shippedFrame.Content = shippedImage;

                grid.Children.Add(
                    (View)shippedFrame);

                deliveredFrame.SetValue(
                    Grid.RowProperty,
                    6);

                // The delivered icon uses ColorBlack, whereas the other three icons use
                // ColorBlackGrey.
                deliveredFrame.BackgroundColor = (Color)FindResource("ColorBlack");

                deliveredFrame.Style = (Style)FindResource("IconStyle");

                deliveredImage.Source = (ImageSource)new ImageSourceConverter().ConvertFromInvariantString("delivered_white");

                deliveredImage.VerticalOptions = LayoutOptions.Center;

                deliveredImage.HorizontalOptions = LayoutOptions.Center;

                deliveredImage.HeightRequest = 16;

                deliveredFrame.Content = deliveredImage;

                grid.Children.Add(
                    (View)deliveredFrame);

                // Only the column is set, so the ordered text shares row 0 with the ordered icon.
                orderedStack.VerticalOptions = LayoutOptions.Center;

                orderedStack.SetValue(
                    Grid.ColumnProperty,
                    1);

                // The explicit source makes this binding read the indexer on App.LanguageService
                // instead of the inherited binding context, so title text follows the language
                // service while the date labels follow the card's data.
                orderedTitleLabel.SetBinding(
                    Label.TextProperty,
                    new Binding(
                        "Translations[ShippingInformationCard_Order]",
                        source: App.LanguageService));

                orderedTitleLabel.Style = (Style)FindResource("Netto18LeftRegularBlack");

                orderedStack.Children.Add(
                    (View)orderedTitleLabel);

                // No source is given, so OrderedDate is resolved against whatever binding context
                // the grid inherits when the template is applied.
                orderedDateLabel.SetBinding(
                    Label.TextProperty,
                    new Binding("OrderedDate"));

                orderedDateLabel.Style = (Style)FindResource("Netto10LeftRegularGrey");

                orderedStack.Children.Add(
                    (View)orderedDateLabel);

                grid.Children.Add(
                    (View)orderedStack);

                paidStack.VerticalOptions = LayoutOptions.Center;

                paidStack.SetValue(
                    Grid.RowProperty,
                    2);

                paidStack.SetValue(
                    Grid.ColumnProperty,
                    1);

                paidStack.SetBinding(
                    VisualElement.IsVisibleProperty,
                    new Binding("IsPaidItemVisible"));

                paidTitleLabel.SetBinding(
                    Label.TextProperty,
                    new Binding(
                        "Translations[ShippingInformationCard_Pay]",
                        source: App.LanguageService));

                // The paid title is the only title with the grey style, and unlike the ordered and
                // shipped steps it has no date label.
                paidTitleLabel.Style = (Style)FindResource("Netto18LeftRegularGrey");

                paidStack.Children.Add(
                    (View)paidTitleLabel);

                grid.Children.Add(
                    (View)paidStack);

                shippedStack.VerticalOptions = LayoutOptions.Center;

                shippedStack.SetValue(
                    Grid.RowProperty,
                    4);

                shippedStack.SetValue(
                    Grid.ColumnProperty,
                    1);

                shippedTitleLabel.SetBinding(
                    Label.TextProperty,
                    new Binding(
                        "Translations[ShippingInformationCard_Ship]",
                        source: App.LanguageService));

                shippedTitleLabel.Style = (Style)FindResource("Netto18LeftRegularBlack");

                shippedStack.Children.Add(
                    (View)shippedTitleLabel);

                // The shipped step shows SentDate from the binding context, with the same small
                // grey style as the ordered date.
                shippedDateLabel.SetBinding(
                    Label.TextProperty,
                    new Binding("SentDate"));

                shippedDateLabel.Style = (Style)FindResource("Netto10LeftRegularGrey");

                shippedStack.Children.Add(
                    (View)shippedDateLabel);

                grid.Children.Add(
                    (View)shippedStack);

                deliveredStack.VerticalOptions = LayoutOptions.Center;

                deliveredStack.SetValue(
                    Grid.RowProperty,
                    6);

                deliveredStack.SetValue(
                    Grid.ColumnProperty,
                    1);

                deliveredTitleLabel.SetBinding(
                    Label.TextProperty,
                    new Binding(
                        "Translations[ShippingInformationCard_Delivery]",
                        source: App.LanguageService));

                // The delivered title is the only bold one, matching the black icon frame used for
                // this last step.
                deliveredTitleLabel.Style = (Style)FindResource("Netto18LeftBoldBlack");

                deliveredStack.Children.Add(
                    (View)deliveredTitleLabel);

                grid.Children.Add(
                    (View)deliveredStack);

                // The grid is returned as object, and the only thing connecting it to the data is
                // the bindings set above.
                return grid;
            }

            /// <summary>
            /// Resolves a StaticResource-style key at build time and returns the first match found.
            /// Callers cast the result straight to Color or Style, so a value of the wrong type
            /// under a key raises InvalidCastException while the template is being built.
            /// </summary>
            private object FindResource(string key)
            {
                if (parentValues != null)
                {
                    foreach (object parent in parentValues)
                    {
                        // An entry can be a ResourceDictionary itself or a VisualElement, whose
                        // own Resources are searched instead. Entries are checked in collection
                        // order, so an earlier entry overrides a later one that has the same key.
                        ResourceDictionary resources = parent as ResourceDictionary;

                        if (parent is VisualElement element)
                            resources = element.Resources;

                        if (resources != null && resources.TryGetValue(key, out object value))
                            return value;
                    }
                }

                // The application-wide resources are the last place searched, and they are skipped
                // when no Application.Current exists.
                if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out object applicationValue))
                    return applicationValue;

                // A key found nowhere stops the whole template build, because LoadDataTemplate
                // does not catch this exception.
                throw new KeyNotFoundException($"StaticResource not found for key {key}");
            }
        }
    }
}
