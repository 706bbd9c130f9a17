using System.Collections.Generic;
using Jaldazo.XamarinApp.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Jaldazo.XamarinApp.Resources
{
    public partial class TemplatesResources
    {
        private sealed partial class eo
        {
            private static readonly Color HeaderBackgroundColor = new Color(0.9960784316062927, 0.9960784316062927, 0.9921568632125854, 1.0);

            /// <summary>
            /// Each call builds a new, independent element tree, so every templated page gets its
            /// own header, indicator and hints list.
            /// </summary>
            internal object LoadDataTemplate()
            {
                INameScope nameScope = new NameScope();
                var masterGrid = new JaldazoGrid();
                var headerGrid = new JaldazoGrid();
                var backButtonGrid = new JaldazoGrid();
                var backTapGesture = new TapGestureRecognizer();
                var backImage = new Image();
                var titleLabel = new Label();
                var searchBar = new JaldazoSearchBar();
                var headerImage = new Image();
                var divider = new JaldazoDivider();
                var contentPresenter = new ContentPresenter();
                var topBox = new BoxView();
                var blackLine = new BoxView();
                var progressIndicator = new JaldazoProgressIndicator();
                var hintsLayout = new JaldazoStackLayout();
                var languageService = App.LanguageService;

                // Attaching the scope to the root lets lookups by name anywhere in this template
                // resolve against the names registered below.
                NameScope.SetNameScope(masterGrid, nameScope);
                RegisterName(nameScope, "mastergrid", masterGrid);
                RegisterName(nameScope, "grid", headerGrid);
                RegisterName(nameScope, "tg", backTapGesture);
                RegisterName(nameScope, "image", backImage);
                RegisterName(nameScope, "label", titleLabel);
                RegisterName(nameScope, "headerImage", headerImage);
                RegisterName(nameScope, "divider", divider);

                masterGrid.BackgroundColor = (Color)FindResource("ColorBeige");

                var topRowHeight = new OnPlatform<GridLength>();
                var iosHeight = new On();
                iosHeight.Platform = new List<string>(1) { "iOS" };
                iosHeight.Value = "44";
                topRowHeight.Platforms.Add(iosHeight);
                var androidHeight = new On();
                androidHeight.Platform = new List<string>(1) { "Android" };
                androidHeight.Value = "24";
                topRowHeight.Platforms.Add(androidHeight);

                // The cast resolves the value for the running platform, giving a 44-unit top row
                // on iOS and 24 on Android.
                masterGrid.RowDefinitions.Add(new RowDefinition { Height = (GridLength)topRowHeight });
                masterGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                masterGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(44) });
                // Only row 3 is star-sized, so the content takes whatever height the top row,
                // black line, 44-unit header and hints leave.
                masterGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
                masterGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

                // Children are added in drawing order, so the content goes in first and the
                // progress indicator, added later to the same row 3, is drawn over it.
                Grid.SetRow(contentPresenter, 3);
                masterGrid.Children.Add(contentPresenter);

                Grid.SetRow(topBox, 0);
                topBox.VerticalOptions = LayoutOptions.Fill;
                topBox.BackgroundColor = HeaderBackgroundColor;
                masterGrid.Children.Add(topBox);

                Grid.SetRow(blackLine, 1);
                blackLine.SetBinding(VisualElement.IsVisibleProperty, new TemplateBinding("IsTopBlackLineVisible"));
                // Row 1 is Auto-sized, so this request sets the line's 6-unit height, and the row
                // collapses when the line is hidden.
                blackLine.HeightRequest = 6.0;
                blackLine.BackgroundColor = Color.Black;
                masterGrid.Children.Add(blackLine);

                Grid.SetRow(headerGrid, 2);
                headerGrid.BackgroundColor = HeaderBackgroundColor;
                // The 50-unit side columns keep the title and logo centred even though only the
                // left column holds a button.
                headerGrid.SetValue(Grid.ColumnDefinitionsProperty, new ColumnDefinitionCollectionTypeConverter().ConvertFromInvariantString("50,*,50"));
                // Row 1 holds the header content and the last row gives the divider a 0.5-unit
                // strip under it.
                headerGrid.SetValue(Grid.RowDefinitionsProperty, new RowDefinitionCollectionTypeConverter().ConvertFromInvariantString("Auto,*,0.5"));

                Grid.SetRow(backButtonGrid, 1);
                Grid.SetColumn(backButtonGrid, 0);
                backButtonGrid.GestureRecognizers.Add(backTapGesture);
                backImage.Margin = new Thickness(16.0, 0.0, 10.0, 0.0);
                backImage.Aspect = Aspect.AspectFit;
                backImage.HeightRequest = 24.0;
                backImage.Source = "arrow_left";
                backImage.WidthRequest = 24.0;
                backButtonGrid.Children.Add(backImage);
                headerGrid.Children.Add(backButtonGrid);

                Grid.SetRow(titleLabel, 1);
                Grid.SetColumn(titleLabel, 1);
                titleLabel.SetBinding(VisualElement.IsVisibleProperty, new TemplateBinding("HeaderTitleVisible"));
                titleLabel.LineBreakMode = LineBreakMode.TailTruncation;
                ((IDynamicResourceHandler)titleLabel).SetDynamicResource(VisualElement.StyleProperty, "Netto18CenterRegularBlack");
                titleLabel.SetBinding(Label.TextProperty, new TemplateBinding("HeaderTitle"));
                headerGrid.Children.Add(titleLabel);

                Grid.SetRow(searchBar, 1);
                Grid.SetColumn(searchBar, 0);
                // Spanning all three columns puts the search bar over the back button and title
                // cells. Being added later, it is drawn on top of them when visible.
                Grid.SetColumnSpan(searchBar, 3);
                searchBar.SetValue(Layout.PaddingProperty, new Thickness(16.0, 16.0, 16.0, 8.0));
                searchBar.SetBinding(VisualElement.IsVisibleProperty, new TemplateBinding("IsSearchBarVisible"));
                // The placeholder follows the language service's translation for this key, so it
                // updates when the translations change.
                searchBar.SetBinding(JaldazoSearchBar.PlaceHolderTextProperty, new Binding("Translations[JaldazoSearchBar_ProductPlaceholder]", source: languageService));
                searchBar.SetBinding(JaldazoSearchBar.SearchCommandProperty, new TemplateBinding("SearchCommand"));
                searchBar.SetValue(JaldazoSearchBar.TextProperty, "A");
                searchBar.SetBinding(JaldazoSearchBar.TextChangedCommandProperty, new TemplateBinding("SearchTextChangedCommand"));
                headerGrid.Children.Add(searchBar);

                Grid.SetRow(headerImage, 1);
                Grid.SetColumn(headerImage, 1);
                headerImage.Aspect = Aspect.AspectFit;
                headerImage.HorizontalOptions = LayoutOptions.Center;
                headerImage.SetBinding(VisualElement.IsVisibleProperty, new TemplateBinding("HeaderImageVisible"));
                headerImage.SetBinding(Image.SourceProperty, new TemplateBinding("HeaderImage"));
                headerImage.VerticalOptions = LayoutOptions.Center;
                headerGrid.Children.Add(headerImage);

                Grid.SetRow(divider, 2);
                Grid.SetColumnSpan(divider, 3);
                headerGrid.Children.Add(divider);
                masterGrid.Children.Add(headerGrid);

                Grid.SetRow(progressIndicator, 3);
                progressIndicator.HorizontalOptions = LayoutOptions.Fill;
                progressIndicator.SetBinding(VisualElement.IsVisibleProperty, new TemplateBinding("IsBusy"));
                progressIndicator.VerticalOptions = LayoutOptions.Fill;
                // Sharing row 3 with the content, the indicator covers the page while IsBusy is
                // true.
                masterGrid.Children.Add(progressIndicator);

                Grid.SetRow(hintsLayout, 4);
                hintsLayout.SetBinding(BindableLayout.ItemsSourceProperty, new TemplateBinding("PageHints"));
                // Each item in PageHints gets its own toast from CreateHintToast, stacked at the
                // bottom in the Auto row 4.
                hintsLayout.SetValue(BindableLayout.ItemTemplateProperty, new DataTemplate(CreateHintToast));
                masterGrid.Children.Add(hintsLayout);

                return masterGrid;
            }

            private static object CreateHintToast()
            {
                var toast = new JaldazoToast();
                // A separate scope per toast keeps names inside a toast from clashing with the
                // page's scope or with other toasts.
                NameScope.SetNameScope(toast, new NameScope());
                toast.Margin = new Thickness(0.0, 1.0, 0.0, 0.0);
                // The path "." binds the whole hint item, not one of its properties.
                toast.SetBinding(JaldazoToast.HintProperty, new Binding("."));
                return toast;
            }

            private static void RegisterName(INameScope nameScope, string name, Element element)
            {
                nameScope.RegisterName(name, element);
                // A StyleId that is already set is kept, and only a missing one takes the
                // registered name.
                if (element.StyleId == null)
                    element.StyleId = name;
            }

            private object FindResource(string key)
            {
                // Dictionaries are searched in the order of parentValues, and the first one
                // holding the key wins.
                foreach (object parent in parentValues)
                {
                    if (parent is ResourceDictionary dictionary && dictionary.TryGetValue(key, out object value))
                        return value;
                }
                // This is the last fallback. The ResourceDictionary indexer throws
                // KeyNotFoundException if the application does not define the key either.
                return Application.Current.Resources[key];
            }
        }
    }
}
