/*
 * Builds in code the views behind the templates kept in this resource dictionary: page layouts
 * (header, content presenter, busy indicator and hint toasts), list cells and rows, and teaser
 * views. Each small loader class carries a root reference to this dictionary and a parentValues
 * array, and its LoadDataTemplate either calls a builder method on root or builds its own view
 * tree. Bindings reach three kinds of sources: TemplateBinding reads the templated page, a
 * relative source finds the nearest ancestor BasePageModel, and a plain Binding reads the item's
 * BindingContext. Resource lookups go from the nearer dictionaries to
 * Application.Current.Resources. TeaserTemplate adds the teaser templates to the dictionary on the
 * first request.
 */
using System;
using System.Collections.Generic;
using Jaldazo.Shop.ViewModels;
using Jaldazo.XamarinApp.Controls;
using Jaldazo.XamarinApp.Controls.Rows;
using Jaldazo.XamarinApp.Converters;
using Jaldazo.XamarinApp.Effects;
using Jaldazo.XamarinApp.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace Jaldazo.XamarinApp.Resources
{
    public partial class TemplatesResources : ResourceDictionary
    {
        /// <summary>
        /// Builds a three-row page layout. Row 0 is a header sized per platform with a centred
        /// logo, row 1 is a ContentPresenter for the page's own content, and row 2 is an Auto row
        /// of hint toasts bound to the templated page's PageHints. DashboardTemplateLoader calls
        /// it, and every call returns a new tree.
        /// </summary>
        private View CreateHintsPageLayout()
        {
            var pageGrid = new JaldazoGrid();
            var headerGrid = new JaldazoGrid();

            // The name scope is attached to the outermost grid, and each call creates a new one,
            // so the name "grid" resolves only within this one instance of the layout.
            var nameScope = new NameScope();
            NameScope.SetNameScope(pageGrid, nameScope);
            ((INameScope)nameScope).RegisterName("grid", headerGrid);
            // StyleId takes the registered name only when nothing has set it yet, so an existing
            // StyleId is kept.
            if (headerGrid.StyleId == null)
                headerGrid.StyleId = "grid";

            // The OnPlatform value is turned into a GridLength when it is assigned to
            // RowDefinition.Height, using the current runtime platform: 98 on iOS and 78 on
            // Android. A platform that matches neither entry gets OnPlatform's default value.
            var headerHeight = new OnPlatform<GridLength>
            {
                Platforms =
                {
                    new On { Platform = new List<string> { "iOS" }, Value = new GridLength(98) },
                    new On { Platform = new List<string> { "Android" }, Value = new GridLength(78) }
                }
            };
            // The rows are 0 for the header, 1 (star) for the content and 2 (Auto) for the hints.
            // The Grid.SetRow calls below refer to these indexes.
            pageGrid.RowDefinitions.Add(new RowDefinition { Height = headerHeight });
            pageGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
            pageGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            // 254/255 ≈ 0.99608 and 253/255 ≈ 0.99216, so this is the same off-white that
            // LoadSearchPageTemplate and DefaultPageTemplateLoader give as normalized components.
            headerGrid.BackgroundColor = Color.FromRgb(254, 254, 253);
            headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            headerGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
            // With the row heights above, this padding leaves the same area for the logo on both
            // platforms: 98 − 44 = 54 on iOS and 78 − 24 = 54 on Android.
            headerGrid.Padding = new OnPlatform<Thickness>
            {
                Platforms =
                {
                    new On { Platform = new List<string> { "iOS" }, Value = new Thickness(0, 44, 0, 0) },
                    new On { Platform = new List<string> { "Android" }, Value = new Thickness(0, 24, 0, 0) }
                }
            };

            // The logo needs no row or column because the header grid has a single star cell.
            // AspectFit keeps the image's proportions inside the 54-unit area left by the padding.
            var logo = new Image
            {
                Aspect = Aspect.AspectFit,
                HorizontalOptions = LayoutOptions.Center,
                Source = "pd_logo_small",
                VerticalOptions = LayoutOptions.Center
            };
            headerGrid.Children.Add(logo);
            // No Grid.SetRow is called for headerGrid, so it takes the default row 0 of the page
            // grid.
            pageGrid.Children.Add(headerGrid);

            // The templated page's content is shown here. Placed in the star row, it gets all the
            // height that the header and the hints leave.
            var contentPresenter = new ContentPresenter();
            Grid.SetRow(contentPresenter, 1);
            pageGrid.Children.Add(contentPresenter);

            // Built inline with the same bindings that CreateHintsLayout and CreateHintToast set
            // up for the other page layouts.
            var hintsLayout = new JaldazoStackLayout();
            Grid.SetRow(hintsLayout, 2);
            // TemplateBinding reads PageHints from the page that uses this template, not from a
            // BindingContext. BindableLayout then creates one child per item, so an empty or null
            // collection leaves the Auto row with no children.
            hintsLayout.SetBinding(BindableLayout.ItemsSourceProperty, new TemplateBinding("PageHints"));
            BindableLayout.SetItemTemplate(hintsLayout, new DataTemplate(() =>
            {
                // Each hint item becomes a toast with 1 unit of top margin. Binding(".") passes
                // the whole item to the toast's Hint property.
                var toast = new JaldazoToast { Margin = new Thickness(0, 1, 0, 0) };
                toast.SetBinding(JaldazoToast.HintProperty, new Binding("."));
                return toast;
            }));
            pageGrid.Children.Add(hintsLayout);

            return pageGrid;
        }

        /// <summary>
        /// Gives the same three-row layout a search header: a search bar over a 0.5-high divider,
        /// with a busy indicator placed over the content row. Unlike the visibility binding, its
        /// command bindings resolve against the nearest ancestor BasePageModel rather than the
        /// templated page. SearchBarPageTemplateLoader calls it.
        /// </summary>
        private object LoadSearchPageTemplate()
        {
            var rootGrid = new JaldazoGrid();
            // One scope per instance is attached to rootGrid. The names "grid" and "_searchBar"
            // are registered in it below, each with the same StyleId fallback as in
            // CreateHintsPageLayout.
            var nameScope = new NameScope();
            NameScope.SetNameScope(rootGrid, nameScope);

            var grid = new JaldazoGrid();
            var searchBar = new JaldazoSearchBar();
            ((INameScope)nameScope).RegisterName("grid", grid);
            if (grid.StyleId == null)
            {
                grid.StyleId = "grid";
            }
            ((INameScope)nameScope).RegisterName("_searchBar", searchBar);
            if (searchBar.StyleId == null)
            {
                searchBar.StyleId = "_searchBar";
            }

            // The heights are given as strings here rather than GridLength values. Together with
            // the 44/24 padding below, they leave 56 units for the header content on both
            // platforms.
            var headerHeight = new OnPlatform<GridLength>();
            headerHeight.Platforms.Add(new On { Platform = new List<string> { "iOS" }, Value = "100" });
            headerHeight.Platforms.Add(new On { Platform = new List<string> { "Android" }, Value = "80" });
            rootGrid.RowDefinitions.Add(new RowDefinition { Height = headerHeight });
            rootGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
            rootGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            var headerPadding = new OnPlatform<Thickness>();
            headerPadding.Platforms.Add(new On { Platform = new List<string> { "iOS" }, Value = "0,44,0,0" });
            headerPadding.Platforms.Add(new On { Platform = new List<string> { "Android" }, Value = "0,24,0,0" });

            // Same off-white as Color.FromRgb(254, 254, 253) in CreateHintsPageLayout.
            grid.BackgroundColor = new Color(0.9960784316062927, 0.9960784316062927, 0.9921568632125854, 1);
            // These assignments replace the grids' definition collections rather than adding to
            // them, which leaves one star column.
            grid.ColumnDefinitions = new ColumnDefinitionCollection
            {
                new ColumnDefinition { Width = GridLength.Star },
            };
            // Row 0 (star) holds the search bar and row 1 holds the divider at 0.5. On iOS that
            // leaves 100 − 44 − 0.5 = 55.5 units for the search bar.
            grid.RowDefinitions = new RowDefinitionCollection
            {
                new RowDefinition { Height = GridLength.Star },
                new RowDefinition { Height = new GridLength(0.5) },
            };
            grid.Padding = headerPadding;

            Grid.SetColumn(searchBar, 0);
            Grid.SetColumnSpan(searchBar, 3);
            // The padding is 16 on the left, top and right and 8 at the bottom, the same value
            // DefaultPageTemplateLoader uses for its search bar.
            searchBar.SetValue(Layout.PaddingProperty, new Thickness(16, 16, 16, 8));
            // PageModelBinding resolves each of these against the nearest ancestor whose
            // BindingContext is a BasePageModel. IsVisible, in contrast, comes from the templated
            // page through TemplateBinding.
            searchBar.SetBinding(JaldazoSearchBar.CancelButtonVisibleProperty, PageModelBinding("SearchBarCancelVisible"));
            searchBar.SetBinding(JaldazoSearchBar.CancelSearchCommandProperty, PageModelBinding("CancelSearchCommand"));
            searchBar.SetBinding(VisualElement.IsVisibleProperty, new TemplateBinding("IsSearchBarVisible"));
            // The placeholder comes from App.LanguageService's Translations indexer under this
            // key. The explicit source makes it independent of whatever BindingContext the search
            // bar inherits.
            searchBar.SetBinding(JaldazoSearchBar.PlaceHolderTextProperty, new Binding("Translations[JaldazoSearchBar_ProductPlaceholder]", source: App.LanguageService));
            searchBar.SetBinding(JaldazoSearchBar.SearchCommandProperty, PageModelBinding("SearchCommand"));
            // Text is set as a local value rather than bound, so every new instance of the
            // template starts with an empty search field.
            searchBar.SetValue(JaldazoSearchBar.TextProperty, string.Empty);
            searchBar.SetBinding(JaldazoSearchBar.TextChangedCommandProperty, PageModelBinding("SearchTextChangedCommand"));
            grid.Children.Add(searchBar);

            var divider = new JaldazoDivider();
            Grid.SetRow(divider, 1);
            Grid.SetColumnSpan(divider, 3);
            grid.Children.Add(divider);
            rootGrid.Children.Add(grid);

            var contentPresenter = new ContentPresenter();
            Grid.SetRow(contentPresenter, 1);
            rootGrid.Children.Add(contentPresenter);

            // The indicator shares row 1 with the ContentPresenter but is added after it. Grid
            // draws later children above earlier ones in the same cell, so a visible indicator
            // covers the content.
            rootGrid.Children.Add(CreateProgressIndicator(1));
            rootGrid.Children.Add(CreateHintsLayout(2));
            return rootGrid;
        }

        /// <summary>
        /// A layout without a header: a star content row and an Auto hints row. The
        /// ContentPresenter gets no row, so it sits in row 0, and the indicator added after it in
        /// row 0 draws over it. NoHeaderPageTemplateLoader calls it.
        /// </summary>
        private object LoadHintsPageTemplate()
        {
            var rootGrid = new JaldazoGrid();
            rootGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
            rootGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            rootGrid.Children.Add(new ContentPresenter());
            rootGrid.Children.Add(CreateProgressIndicator(0));
            rootGrid.Children.Add(CreateHintsLayout(1));
            return rootGrid;
        }

        /// <summary>
        /// The caller passes the row to cover, which must exist in its grid. Fill in both
        /// directions stretches the indicator over the whole cell, and its visibility follows the
        /// templated page's IsBusy.
        /// </summary>
        private static JaldazoProgressIndicator CreateProgressIndicator(int row)
        {
            var progressIndicator = new JaldazoProgressIndicator();
            Grid.SetRow(progressIndicator, row);
            progressIndicator.HorizontalOptions = LayoutOptions.Fill;
            progressIndicator.SetBinding(VisualElement.IsVisibleProperty, new TemplateBinding("IsBusy"));
            progressIndicator.VerticalOptions = LayoutOptions.Fill;
            return progressIndicator;
        }

        /// <summary>
        /// Binds the templated page's PageHints as the items. The DataTemplate calls
        /// CreateHintToast once per item to build that item's view.
        /// </summary>
        private static JaldazoStackLayout CreateHintsLayout(int row)
        {
            var content = new JaldazoStackLayout();
            Grid.SetRow(content, row);
            content.SetBinding(BindableLayout.ItemsSourceProperty, new TemplateBinding("PageHints"));
            BindableLayout.SetItemTemplate(content, new DataTemplate(CreateHintToast));
            return content;
        }

        /// <summary>
        /// Returns a new toast on every call, because the DataTemplate needs a separate view for
        /// each item and a view can have only one parent.
        /// </summary>
        private static object CreateHintToast()
        {
            var toast = new JaldazoToast
            {
                Margin = new Thickness(0, 1, 0, 0),
            };
            toast.SetBinding(JaldazoToast.HintProperty, new Binding("."));
            return toast;
        }

        /// <summary>
        /// Looks first in this dictionary, then in the application's resources. It returns null
        /// rather than throwing when the key is in neither, so callers that cast to Style or
        /// IValueConverter get null.
        /// </summary>
        private object FindResource(string key)
        {
            if (TryGetValue(key, out var value))
                return value;
            if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
                return value;
            return null;
        }

        /// <summary>
        /// FindAncestorBindingContext walks up from the bound element to the first ancestor whose
        /// BindingContext is a BasePageModel, and binds path against that context. This lets
        /// controls whose own BindingContext is a list item still reach commands and values on the
        /// page model.
        /// </summary>
        private static Binding PageModelBinding(string path)
        {
            return new Binding(path, source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestorBindingContext, typeof(BasePageModel)));
        }

        /// <summary>
        /// Shows an image with two lines of text over it. The item supplies Height, ImageUrl, Text
        /// and Text2. ImageTemplateLoader calls it.
        /// </summary>
        private object CreateImageTextTemplate()
        {
            var grid = new JaldazoGrid
            {
                Margin = new Thickness(0),
                Padding = new Thickness(0),
                ColumnSpacing = 0
            };
            // HeightRequest follows the item's Height property, so each item decides how tall its
            // cell is.
            grid.SetBinding(VisualElement.HeightRequestProperty, "Height");

            var image = new Image
            {
                Aspect = Aspect.AspectFill,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            // The converter is looked up once when the view is built. If FindResource finds
            // nothing, the converter is null and the binding passes ImageUrl through unconverted.
            image.SetBinding(Image.SourceProperty, new Binding("ImageUrl", converter: (IValueConverter)FindResource("ImageUrlConverter")));
            grid.Children.Add(image);

            // The image and this stack both take the grid's default cell, so the text is drawn
            // over the image. End pins the stack to the bottom, 32 units in from the left and 40
            // up from the bottom.
            var textStack = new JaldazoStackLayout
            {
                Margin = new Thickness(32, 0, 0, 40),
                VerticalOptions = LayoutOptions.End
            };

            var titleLabel = new Label
            {
                Style = (Style)FindResource("Ardolos24LeftRegularBlack")
            };
            titleLabel.SetBinding(Label.TextProperty, "Text");
            textStack.Children.Add(titleLabel);

            var subtitleLabel = new Label
            {
                Style = (Style)FindResource("Netto32LeftRegularBlack")
            };
            subtitleLabel.SetBinding(Label.TextProperty, "Text2");
            textStack.Children.Add(subtitleLabel);

            grid.Children.Add(textStack);
            return grid;
        }

        /// <summary>
        /// An empty, transparent grid whose single row height is bound to the item's Height, giving
        /// a blank gap of whatever size the item asks for. TransparentAreaTempateLoader calls it.
        /// </summary>
        private object CreateSpacerTemplate()
        {
            var grid = new JaldazoGrid
            {
                Margin = new Thickness(0),
                Padding = new Thickness(0),
                BackgroundColor = Color.Transparent,
                ColumnSpacing = 0
            };
            var row = new RowDefinition();
            // The binding is set on the RowDefinition itself, because the grid has no children to
            // size it.
            row.SetBinding(RowDefinition.HeightProperty, "Height");
            grid.RowDefinitions.Add(row);
            return grid;
        }

        /// <summary>
        /// The badge text and both tap commands come from the nearest BasePageModel. The sort
        /// command is read from that model's SortingTappedCommand. The height is fixed at 64.5, and
        /// each instance gets its own effect object. FilterControlTemplateLoader calls it.
        /// </summary>
        private object CreateSortAndFilterTemplate()
        {
            var box = new JaldazoSortAndFilterBox
            {
                Margin = new Thickness(0),
                Padding = new Thickness(0)
            };
            box.SetBinding(JaldazoSortAndFilterBox.BadgeTextProperty, PageModelBinding("FilterBadgeText"));
            box.SetBinding(JaldazoSortAndFilterBox.FilterTappedCommandProperty, PageModelBinding("FilterTappedCommand"));
            box.HeightRequest = 64.5;
            box.SetBinding(JaldazoSortAndFilterBox.SortTappedCommandProperty, PageModelBinding("SortingTappedCommand"));
            box.Effects.Add(new FixiOSCollectionViewCellShiftEffect());
            return box;
        }

        /// <summary>
        /// A search bar used as a list item. SearchCommand is bound to the page model's
        /// ItemTappedCommand, and the placeholder comes from App.LanguageService.
        /// SearchBarTemplateLoader calls it.
        /// </summary>
        private object CreateSearchBarTemplate()
        {
            var searchBar = new JaldazoSearchBar
            {
                Padding = new Thickness(16, 16, 16, 8)
            };
            searchBar.SetBinding(JaldazoSearchBar.PlaceHolderTextProperty, new Binding("Translations[JaldazoSearchBar_ProductPlaceholder]", source: App.LanguageService));
            searchBar.SetBinding(JaldazoSearchBar.SearchCommandProperty, PageModelBinding("ItemTappedCommand"));
            // OneWay copies the item's Query into the field but never writes typed text back into
            // the item.
            searchBar.SetBinding(JaldazoSearchBar.TextProperty, new Binding("Query", BindingMode.OneWay));
            return searchBar;
        }

        /// <summary>
        /// A selectable row: a JaldazoRadioRow wrapping the entity's name and a horizontal strip of
        /// its images. PaymentMethodsDataTemplateLoader calls it.
        /// </summary>
        private object LoadDataTemplate_1()
        {
            var container = new JaldazoStackLayout();
            var row = new JaldazoRadioRow();
            var content = new JaldazoStackLayout();
            var grid = new JaldazoGrid();
            var nameLabel = new Label();
            var imagesLayout = new JaldazoStackLayout();

            var nameScope = new NameScope();
            // The scope is attached to the outermost container, and only "row" is registered in
            // it.
            NameScope.SetNameScope(container, nameScope);
            ((INameScope)nameScope).RegisterName("row", row);
            if (row.StyleId == null)
                row.StyleId = "row";

            // ResolveStaticResource, unlike FindResource, does not return null for a missing key.
            // The (Color) unboxing also needs an actual Color value under "ColorWhite".
            container.BackgroundColor = (Color)ResolveStaticResource("ColorWhite");
            // The container is 96.5 high and the row inside it 96, a 0.5 difference.
            container.SetValue(VisualElement.HeightRequestProperty, 96.5);

            row.SetValue(Layout.PaddingProperty, new Thickness(0.0, 0.0, 0.0, 0.0));
            row.DefaultFrameBorderColor = Color.White;
            row.SetValue(VisualElement.HeightRequestProperty, 96.0);
            // The row gets the whole wrapper item, while its radio image comes from
            // Entity.ImageUrl. Selected is TwoWay, so when the row changes its selection the new
            // value is written to the item's Selected.
            row.SetBinding(JaldazoRadioRow.ItemProperty, new Binding("."));
            row.SetBinding(JaldazoRadioRow.RadioImageProperty, new Binding("Entity.ImageUrl"));
            row.SetBinding(JaldazoRadioRow.SelectedProperty, new Binding("Selected", BindingMode.TwoWay));
            row.SetValue(JaldazoRadioRow.ShowDividerProperty, true);
            row.SetValue(JaldazoRadioRow.ShowFrameWhenSelectedProperty, false);

            // Switching this subtree's BindingContext to Entity makes the Name and ImageUrls
            // bindings below resolve on the entity rather than on the wrapper item that the row
            // binds to.
            content.SetBinding(BindableObject.BindingContextProperty, new Binding("Entity"));

            grid.SetValue(View.MarginProperty, new Thickness(16.0, 16.0, 16.0, 16.0));
            // "*,auto, auto" yields three columns, one star and two auto, with the label in column
            // 0. "auto,auto" yields two rows: the name in row 0 and the images in row 1.
            // RowSpacing 0 puts the image strip right under the name.
            grid.SetValue(Grid.ColumnDefinitionsProperty, new ColumnDefinitionCollectionTypeConverter().ConvertFromInvariantString("*,auto, auto"));
            grid.SetValue(Grid.RowDefinitionsProperty, new RowDefinitionCollectionTypeConverter().ConvertFromInvariantString("auto,auto"));
            grid.SetValue(Grid.RowSpacingProperty, 0.0);

            nameLabel.SetValue(Grid.ColumnProperty, 0);
            nameLabel.Style = (Style)ResolveStaticResource("Netto18LeftBoldBlack");
            nameLabel.SetBinding(Label.TextProperty, new Binding("Name"));
            grid.Children.Add(nameLabel);

            imagesLayout.SetValue(Grid.RowProperty, 1);
            // Each element of the entity's ImageUrls becomes one Image built by
            // LoadDataTemplate_2, laid out left to right.
            imagesLayout.SetBinding(BindableLayout.ItemsSourceProperty, new Binding("ImageUrls"));
            imagesLayout.SetValue(StackLayout.OrientationProperty, StackOrientation.Horizontal);
            imagesLayout.SetValue(BindableLayout.ItemTemplateProperty, new DataTemplate(LoadDataTemplate_2));
            grid.Children.Add(imagesLayout);

            content.Children.Add(grid);
            // The content is handed to the row through ContainerContent rather than added as a
            // child, so the row is the container's only direct child.
            row.SetValue(JaldazoRadioRow.ContainerContentProperty, content);
            container.Children.Add(row);
            return container;
        }

        /// <summary>
        /// One image per element of ImageUrls. Binding(".") uses the element itself as the Source.
        /// The top margin of 8 separates the strip from the name, and the right margin of 4
        /// separates the images. Each image gets its own name scope.
        /// </summary>
        private object LoadDataTemplate_2()
        {
            var image = new Image();
            NameScope.SetNameScope(image, new NameScope());
            image.SetValue(View.MarginProperty, new Thickness(0, 8, 4, 0));
            image.SetBinding(Image.SourceProperty, new Binding("."));
            return image;
        }

        /// <summary>
        /// A large product cell for ProductTemplateLoader, padded 8 on the left. Taps go to
        /// ItemTappedCommand on the nearest ancestor BasePageModel.
        /// </summary>
        private object LoadDataTemplate_3()
        {
            var product = new JaldazoSingleProductLarge();
            NameScope.SetNameScope(product, new NameScope());
            product.SetValue(Layout.PaddingProperty, new Thickness(8.0, 0.0, 0.0, 0.0));
            product.BackgroundColor = (Color)ResolveStaticResource("ColorWhite");
            product.SetBinding(JaldazoSingleProductLarge.TappedCommandProperty, CreateItemTappedBinding());
            return product;
        }

        /// <summary>
        /// A two-product cell with a fixed 396 height, whose taps go to the page model's
        /// ItemTappedCommand like LoadDataTemplate_3. TwoProductTemplateLoader calls it.
        /// </summary>
        private object LoadDataTemplate_4()
        {
            var productBox = new JaldazoTwoProductBox();
            NameScope.SetNameScope(productBox, new NameScope());
            productBox.BackgroundColor = (Color)ResolveStaticResource("ColorWhite");
            productBox.SetValue(VisualElement.HeightRequestProperty, 396.0);
            productBox.SetBinding(JaldazoTwoProductBox.TappedCommandProperty, CreateItemTappedBinding());
            return productBox;
        }

        /// <summary>
        /// A menu row with no bindings set here. It works from whatever BindingContext the list
        /// gives it. MenuRowTemplateLoader calls it.
        /// </summary>
        private object LoadDataTemplate_5()
        {
            var menuRow = new JaldazoMainMenuRow();
            NameScope.SetNameScope(menuRow, new NameScope());
            return menuRow;
        }

        private object LoadDataTemplate_6()
        {
            var carousel = new JaldazoCarouselOnlyImages();
            NameScope.SetNameScope(carousel, new NameScope());
            // ItemTappedCommandProperty is declared on ItemTappedContentView and bound on the
            // carousel through it, as the teaser templates below do.
            carousel.SetBinding(ItemTappedContentView.ItemTappedCommandProperty, CreateItemTappedBinding());
            return carousel;
        }

        /// <summary>
        /// Creates the RelativeSourceExtension directly and calls ProvideValue with no service
        /// provider to get a RelativeBindingSource that searches ancestors for BasePageModel. The
        /// binding reads ItemTappedCommand from what it finds. CreateItemTappedCommandBinding
        /// builds the same binding.
        /// </summary>
        private static Binding CreateItemTappedBinding()
        {
            var relativeSource = new RelativeSourceExtension();
            relativeSource.AncestorType = typeof(BasePageModel);
            var source = ((IMarkupExtension<RelativeBindingSource>)relativeSource).ProvideValue(null);
            return new Binding("ItemTappedCommand", source: source);
        }

        /// <summary>
        /// Looks in this dictionary, then reads the application's resources through the indexer,
        /// which throws for a missing key instead of returning null.
        /// </summary>
        private object ResolveStaticResource(string key)
        {
            if (TryGetValue(key, out var value))
                return value;
            return Application.Current.Resources[key];
        }

        /// <summary>
        /// Adds eleven DataTemplates under fixed keys. Add throws when a key is already present, so
        /// this may run only once per dictionary; TeaserTemplate's ContainsKey check guards it.
        /// Each factory runs whenever content is created, so the bindings and converter lookups
        /// inside it are repeated for every view.
        /// </summary>
        private void LoadTeaserTemplates() {
            Add("ArticleImageTemplate", new DataTemplate(() => {
                var view = new JaldazoImageCarousel();
                view.SetBinding(JaldazoImageCarousel.ItemTappedCommandProperty, CreateItemTappedCommandBinding());
                return view;
            }));

            Add("ArticleRequestTeaserTemplate", new DataTemplate(() => {
                var view = new JaldazoProductSlider();
                // Hidden drives two properties: HeightRequest through BoolToHeightConverter and
                // IsVisible through inverseBooleanConverter. Both converters must be found by
                // FindConverter, which throws if a key is missing.
                view.SetBinding(VisualElement.HeightRequestProperty, new Binding("Hidden", converter: FindConverter("BoolToHeightConverter")));
                view.SetBinding(VisualElement.IsVisibleProperty, new Binding("Hidden", converter: FindConverter("inverseBooleanConverter")));
                view.SetBinding(ItemTappedContentView.ItemTappedCommandProperty, CreateItemTappedCommandBinding());
                return view;
            }));

            Add("ArticleRequestButtonSliderTeaserTemplate", new DataTemplate(() => {
                var view = new JaldazoButtonSlider();
                view.SetBinding(ItemTappedContentView.ItemTappedCommandProperty, CreateItemTappedCommandBinding());
                return view;
            }));

            Add("ArticleRequestButtonTeaserTemplate", new DataTemplate(() => {
                // The margin is 16 left and right and 8 at the bottom. Each button gets its own
                // StringToStyleConverter with DefaultStyle set to "ButtonLWithBorder", and the
                // converter maps the item's Style string to a Style.
                var view = new JaldazoButton();
                view.SetValue(View.MarginProperty, new Thickness(16.0, 0.0, 16.0, 8.0));
                view.SetBinding(JaldazoButton.ItemTappedCommandProperty, CreateItemTappedCommandBinding());
                view.SetBinding(Button.TextProperty, new Binding("Text"));
                view.SetBinding(VisualElement.StyleProperty, new Binding("Style", converter: new StringToStyleConverter { DefaultStyle = "ButtonLWithBorder" }));
                return view;
            }));

            Add("ArticleRequestMultiLineTextTeaserTemplate", new DataTemplate(() => {
                var view = new JaldazoMultiLineText();
                view.SetBinding(JaldazoMultiLineText.ItemTappedCommandProperty, CreateItemTappedCommandBinding());
                return view;
            }));

            Add("ArticleRequestImageTextSliderTeaserTemplate", new DataTemplate(() => {
                var view = new JaldazoImageTextSlider();
                view.SetBinding(ItemTappedContentView.ItemTappedCommandProperty, CreateItemTappedCommandBinding());
                return view;
            }));

            Add("ArticleRequestImageTextSliderLargeTeaserTemplate", new DataTemplate(() => {
                var view = new JaldazoImageTextSliderLarge();
                view.SetBinding(ItemTappedContentView.ItemTappedCommandProperty, CreateItemTappedCommandBinding());
                return view;
            }));

            Add("ArticleRequestTwoColumnsImageListTeaserTemplate", new DataTemplate(() => {
                var view = new JaldazoTwoColumnsImageList();
                view.SetBinding(ItemTappedContentView.ItemTappedCommandProperty, CreateItemTappedCommandBinding());
                return view;
            }));

            Add("ArticleRequestOrderStateTeaserTemplate", new DataTemplate(() => {
                var view = new JaldazoOrderStateControl();
                view.SetBinding(ItemTappedContentView.ItemTappedCommandProperty, CreateItemTappedCommandBinding());
                return view;
            }));

            Add("ArticleRequestMediaTeaserTemplate", new DataTemplate(() => {
                var view = new JaldazoMediaTeaser();
                view.SetBinding(ItemTappedContentView.ItemTappedCommandProperty, CreateItemTappedCommandBinding());
                return view;
            }));

            Add("ArticleRequestMediaTeaserFullTemplate", new DataTemplate(() => {
                var view = new JaldazoMediaTeaserFull();
                view.SetBinding(ItemTappedContentView.ItemTappedCommandProperty, CreateItemTappedCommandBinding());
                return view;
            }));
        }

        /// <summary>
        /// Builds the same relative-source binding as CreateItemTappedBinding, returned as
        /// BindingBase for the teaser templates.
        /// </summary>
        private static BindingBase CreateItemTappedCommandBinding() {
            var sourceExtension = new RelativeSourceExtension { AncestorType = typeof(BasePageModel) };
            var source = ((IMarkupExtension<RelativeBindingSource>)sourceExtension).ProvideValue(null);
            return new Binding("ItemTappedCommand", source: source);
        }

        /// <summary>
        /// Looks in this dictionary, then in the application's resources through the indexer. A
        /// missing key throws there, and a value that is not an IValueConverter fails the cast.
        /// </summary>
        private IValueConverter FindConverter(string key) {
            if (TryGetValue(key, out var value))
                return (IValueConverter)value;
            return (IValueConverter)Application.Current.Resources[key];
        }

        /// <summary>
        /// The teaser templates that LoadTeaserTemplates adds, under its keys; they are added on
        /// the first request.
        /// </summary>
        private DataTemplate TeaserTemplate(string key)
        {
            // All eleven teaser keys are added in one call, so finding the requested key means
            // they are all present. The check holds only for keys that LoadTeaserTemplates adds,
            // which is what each teaser loader below passes.
            if (!ContainsKey(key))
                LoadTeaserTemplates();
            return (DataTemplate)this[key];
        }

        /// <summary>
        /// What the template loaders created in InitializeComponent are given: the template and
        /// this dictionary, innermost first, and this dictionary as root.
        /// </summary>
        private abstract class TemplateLoader
        {
            /// <summary>
            /// The FindResource and FindConverter methods of the loaders below scan this array in
            /// index order, so an inner value wins over an outer one with the same key.
            /// </summary>
            internal object[] parentValues;
            internal TemplatesResources root;
        }

        private sealed class DashboardTemplateLoader : TemplateLoader
        {
            /// <summary>
            /// Builds the layout on root rather than here, so each call gets a new tree with its
            /// own name scope.
            /// </summary>
            internal object LoadDataTemplate() => root.CreateHintsPageLayout();
        }

        private sealed class SearchBarPageTemplateLoader : TemplateLoader
        {
            internal object LoadDataTemplate() => root.LoadSearchPageTemplate();
        }

        private sealed class NoHeaderPageTemplateLoader : TemplateLoader
        {
            internal object LoadDataTemplate() => root.LoadHintsPageTemplate();
        }

        private sealed class JaldazoCarouselWithOnlyImagesLoader : TemplateLoader
        {
            /// <summary>
            /// CreateContent on the root's ProductCarouselItemDataTemplate builds a new view on
            /// every call.
            /// </summary>
            internal object LoadDataTemplate() => root.ProductCarouselItemDataTemplate.CreateContent();
        }

        private sealed class VariationSelectionDataTemplateLoader : TemplateLoader
        {
            internal object LoadDataTemplate() => root.LoadDataTemplate.CreateContent();
        }

        private sealed class PaymentMethodsDataTemplateLoader : TemplateLoader
        {
            internal object LoadDataTemplate() => root.LoadDataTemplate_1();
        }

        private sealed class ProductTemplateLoader : TemplateLoader
        {
            internal object LoadDataTemplate() => root.LoadDataTemplate_3();
        }

        private sealed class TwoProductTemplateLoader : TemplateLoader
        {
            internal object LoadDataTemplate() => root.LoadDataTemplate_4();
        }

        private sealed class MenuRowTemplateLoader : TemplateLoader
        {
            internal object LoadDataTemplate() => root.LoadDataTemplate_5();
        }

        private sealed class ProductCarouselTemplateLoader : TemplateLoader
        {
            internal object LoadDataTemplate() => root.LoadDataTemplate_6();
        }

        private sealed class ImageCourouselTemplateLoader : TemplateLoader
        {
            /// <summary>
            /// The first teaser loader to run makes TeaserTemplate add all eleven templates. Later
            /// calls reuse the same DataTemplate, and CreateContent builds a new view each time.
            /// </summary>
            internal object LoadDataTemplate() => root.TeaserTemplate("ArticleImageTemplate").CreateContent();
        }

        private sealed class ProductSliderTemplateLoader : TemplateLoader
        {
            internal object LoadDataTemplate() => root.TeaserTemplate("ArticleRequestTeaserTemplate").CreateContent();
        }

        private sealed class ButtonSliderTemplateLoader : TemplateLoader
        {
            internal object LoadDataTemplate() => root.TeaserTemplate("ArticleRequestButtonSliderTeaserTemplate").CreateContent();
        }

        private sealed class ButtonTemplateLoader : TemplateLoader
        {
            internal object LoadDataTemplate() => root.TeaserTemplate("ArticleRequestButtonTeaserTemplate").CreateContent();
        }

        private sealed class MultiLineTextTemplateLoader : TemplateLoader
        {
            internal object LoadDataTemplate() => root.TeaserTemplate("ArticleRequestMultiLineTextTeaserTemplate").CreateContent();
        }

        private sealed class ImageTextSliderTemplateLoader : TemplateLoader
        {
            internal object LoadDataTemplate() => root.TeaserTemplate("ArticleRequestImageTextSliderTeaserTemplate").CreateContent();
        }

        private sealed class ImageTextSliderLargeTemplateLoader : TemplateLoader
        {
            internal object LoadDataTemplate() => root.TeaserTemplate("ArticleRequestImageTextSliderLargeTeaserTemplate").CreateContent();
        }

        private sealed class TwoImageColumnsListTemplateLoader : TemplateLoader
        {
            internal object LoadDataTemplate() => root.TeaserTemplate("ArticleRequestTwoColumnsImageListTeaserTemplate").CreateContent();
        }

        private sealed class OrderStateTemplateTemplateLoader : TemplateLoader
        {
            internal object LoadDataTemplate() => root.TeaserTemplate("ArticleRequestOrderStateTeaserTemplate").CreateContent();
        }

        private sealed class MediaTeaserTemplateLoader : TemplateLoader
        {
            internal object LoadDataTemplate() => root.TeaserTemplate("ArticleRequestMediaTeaserTemplate").CreateContent();
        }

        private sealed class MediaTeaserFullTemplateLoader : TemplateLoader
        {
            internal object LoadDataTemplate() => root.TeaserTemplate("ArticleRequestMediaTeaserFullTemplate").CreateContent();
        }

        private sealed class ImageTemplateLoader : TemplateLoader
        {
            internal object LoadDataTemplate() => root.CreateImageTextTemplate();
        }

        private sealed class TransparentAreaTempateLoader : TemplateLoader
        {
            internal object LoadDataTemplate() => root.CreateSpacerTemplate();
        }

        private sealed class FilterControlTemplateLoader : TemplateLoader
        {
            internal object LoadDataTemplate() => root.CreateSortAndFilterTemplate();
        }

        private sealed class SearchBarTemplateLoader : TemplateLoader
        {
            internal object LoadDataTemplate() => root.CreateSearchBarTemplate();
        }

        /// <summary>
        /// A product card for a carousel: a 135 × 135 image, then one line for the manufacturer and
        /// one for the description, with a 4-wide divider strip on the right.
        /// </summary>
        private sealed class JaldazoCarouselWithTextLoader : TemplateLoader {

            internal object LoadDataTemplate() {
                // One absolute column of 135 plus 16 padding on each side makes the card 167 wide.
                // The rows are 135 for the image, then two auto rows for the labels.
                JaldazoGrid card = new JaldazoGrid {
                    Padding = new Thickness(16),
                    BackgroundColor = Color.White,
                    ColumnDefinitions = (ColumnDefinitionCollection)new ColumnDefinitionCollectionTypeConverter().ConvertFromInvariantString("135"),
                    ColumnSpacing = 0,
                    RowDefinitions = (RowDefinitionCollection)new RowDefinitionCollectionTypeConverter().ConvertFromInvariantString("135, auto, auto"),
                };

                // The image sits in the 135 × 135 cell at row 0, column 0. AspectFill scales it to
                // cover that cell while keeping its proportions.
                Image image = new Image {
                    Aspect = Aspect.AspectFill,
                    HorizontalOptions = LayoutOptions.Start,
                };
                // nameof gives the path "ImageUrl", checked against ProductCarouselItemViewModel
                // when compiling. The converter comes from this loader's own FindResource.
                image.SetBinding(Image.SourceProperty, new Binding(nameof(ProductCarouselItemViewModel.ImageUrl), converter: (IValueConverter)FindResource("ImageUrlConverter")));
                image.VerticalOptions = LayoutOptions.Start;
                card.Children.Add(image);

                // TailTruncation keeps the manufacturer on one line, cut off at the 135-wide
                // column.
                Label manufacturerLabel = new Label {
                    Margin = new Thickness(0, 8, 0, 0),
                    LineBreakMode = LineBreakMode.TailTruncation,
                    Style = (Style)FindResource("Netto14LeftBoldBlack"),
                };
                Grid.SetRow(manufacturerLabel, 1);
                manufacturerLabel.SetBinding(Label.TextProperty, nameof(ProductCarouselItemViewModel.Manufacturer));
                // A local TextColor takes precedence over any TextColor setter in the
                // Netto14LeftBoldBlack style.
                manufacturerLabel.TextColor = Color.Black;
                card.Children.Add(manufacturerLabel);

                Label descriptionLabel = new Label {
                    LineBreakMode = LineBreakMode.TailTruncation,
                    Style = (Style)FindResource("Netto14LeftRegularBlack"),
                };
                Grid.SetRow(descriptionLabel, 2);
                descriptionLabel.SetBinding(Label.TextProperty, nameof(ProductCarouselItemViewModel.Description));
                card.Children.Add(descriptionLabel);

                BoxView divider = new BoxView {
                    BackgroundColor = Color.WhiteSmoke,
                };
                // The container's columns "*,4" give the card the star column 0 (its default) and
                // the divider the 4-wide column 1.
                Grid.SetColumn(divider, 1);

                JaldazoGrid container = new JaldazoGrid {
                    ColumnDefinitions = (ColumnDefinitionCollection)new ColumnDefinitionCollectionTypeConverter().ConvertFromInvariantString("*,4"),
                    ColumnSpacing = 0,
                    RowSpacing = 16,
                };
                container.Children.Add(card);
                container.Children.Add(divider);
                return container;
            }

            /// <summary>
            /// Looks in root's dictionary, then in the application's resources, and returns null
            /// when neither has the key. The null checks let it run even when root is not set.
            /// </summary>
            private object FindResource(string key) {
                object value;
                if (root != null && root.TryGetValue(key, out value)) {
                    return value;
                }
                if (Application.Current != null && Application.Current.Resources != null && Application.Current.Resources.TryGetValue(key, out value)) {
                    return value;
                }
                return null;
            }
        }

        private sealed partial class NextTemplateLoader {
            internal object[] parentValues;
            internal TemplatesResources root;
        }

        /// <summary>
        /// A five-row page layout: a top band, an optional black line, a 44-high header (back
        /// button, title or header image, search bar, divider), the content with a busy overlay,
        /// and the hints. Most values come from the templated page through TemplateBinding.
        /// </summary>
        private sealed class DefaultPageTemplateLoader : TemplateLoader
        {
            /// <summary>
            /// Same off-white as Color.FromRgb(254, 254, 253) in CreateHintsPageLayout.
            /// </summary>
            private static readonly Color HeaderBackgroundColor = new Color(0.9960784316062927, 0.9960784316062927, 0.9921568632125854, 1.0);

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

                // One scope on masterGrid per instance. Seven names are registered through
                // RegisterName, which also fills each StyleId.
                NameScope.SetNameScope(masterGrid, nameScope);
                RegisterName(nameScope, "mastergrid", masterGrid);
                RegisterName(nameScope, "grid", headerGrid);
                RegisterName(nameScope, "tg", backTapGesture);
                RegisterName(nameScope, "image", backImage);
                RegisterName(nameScope, "label", titleLabel);
                RegisterName(nameScope, "headerImage", headerImage);
                RegisterName(nameScope, "divider", divider);

                // This loader's FindResource needs "ColorBeige" in a parentValues dictionary or in
                // the application's resources; otherwise it throws.
                masterGrid.BackgroundColor = (Color)FindResource("ColorBeige");

                // The top band is 44 on iOS and 24 on Android, the same figures the other layouts
                // use as header top padding. Here topBox paints that band in the header colour
                // instead.
                var topRowHeight = new OnPlatform<GridLength>();
                var iosHeight = new On();
                iosHeight.Platform = new List<string>(1) { "iOS" };
                iosHeight.Value = "44";
                topRowHeight.Platforms.Add(iosHeight);
                var androidHeight = new On();
                androidHeight.Platform = new List<string>(1) { "Android" };
                androidHeight.Value = "24";
                topRowHeight.Platforms.Add(androidHeight);

                // The explicit cast resolves the OnPlatform value for the current runtime platform
                // at this point.
                masterGrid.RowDefinitions.Add(new RowDefinition { Height = (GridLength)topRowHeight });
                masterGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                // The row indexes are 0 for the top band, 1 (Auto) for the black line, 2 (fixed
                // 44) for the header, 3 (star) for the content and 4 (Auto) for the hints. The
                // line's row is 6 high when IsTopBlackLineVisible is true.
                masterGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(44) });
                masterGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
                masterGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

                // The ContentPresenter is added before the progress indicator placed in row 3
                // further down, so the indicator draws above the content.
                Grid.SetRow(contentPresenter, 3);
                masterGrid.Children.Add(contentPresenter);

                Grid.SetRow(topBox, 0);
                topBox.VerticalOptions = LayoutOptions.Fill;
                topBox.BackgroundColor = HeaderBackgroundColor;
                masterGrid.Children.Add(topBox);

                Grid.SetRow(blackLine, 1);
                blackLine.SetBinding(VisualElement.IsVisibleProperty, new TemplateBinding("IsTopBlackLineVisible"));
                blackLine.HeightRequest = 6.0;
                blackLine.BackgroundColor = Color.Black;
                masterGrid.Children.Add(blackLine);

                Grid.SetRow(headerGrid, 2);
                headerGrid.BackgroundColor = HeaderBackgroundColor;
                // Columns 50, star, 50 put the back button in the left 50 and the title or image
                // in the middle, and the equal right column keeps the middle centred. Of the rows
                // Auto, star and 0.5, row 0 has no child, so row 1 gets 44 − 0.5 = 43.5.
                headerGrid.SetValue(Grid.ColumnDefinitionsProperty, new ColumnDefinitionCollectionTypeConverter().ConvertFromInvariantString("50,*,50"));
                headerGrid.SetValue(Grid.RowDefinitionsProperty, new RowDefinitionCollectionTypeConverter().ConvertFromInvariantString("Auto,*,0.5"));

                Grid.SetRow(backButtonGrid, 1);
                Grid.SetColumn(backButtonGrid, 0);
                // The recognizer is attached to the back button's grid rather than the image, so
                // the whole 50-wide cell reacts to taps.
                backButtonGrid.GestureRecognizers.Add(backTapGesture);
                // 16 + 24 + 10 = 50, so the 24-wide arrow and its margins exactly fill the 50-wide
                // column.
                backImage.Margin = new Thickness(16.0, 0.0, 10.0, 0.0);
                backImage.Aspect = Aspect.AspectFit;
                backImage.HeightRequest = 24.0;
                backImage.Source = "arrow_left";
                backImage.WidthRequest = 24.0;
                backButtonGrid.Children.Add(backImage);
                headerGrid.Children.Add(backButtonGrid);

                Grid.SetRow(titleLabel, 1);
                Grid.SetColumn(titleLabel, 1);
                // The title and the header image share row 1, column 1. HeaderTitleVisible and
                // HeaderImageVisible decide which of them shows.
                titleLabel.SetBinding(VisualElement.IsVisibleProperty, new TemplateBinding("HeaderTitleVisible"));
                titleLabel.LineBreakMode = LineBreakMode.TailTruncation;
                ((IDynamicResourceHandler)titleLabel).SetDynamicResource(VisualElement.StyleProperty, "Netto18CenterRegularBlack");
                titleLabel.SetBinding(Label.TextProperty, new TemplateBinding("HeaderTitle"));
                headerGrid.Children.Add(titleLabel);

                // The search bar spans all three columns of row 1 and is added after the back
                // button and title, so when visible it lies over them.
                Grid.SetRow(searchBar, 1);
                Grid.SetColumn(searchBar, 0);
                Grid.SetColumnSpan(searchBar, 3);
                searchBar.SetValue(Layout.PaddingProperty, new Thickness(16.0, 16.0, 16.0, 8.0));
                searchBar.SetBinding(VisualElement.IsVisibleProperty, new TemplateBinding("IsSearchBarVisible"));
                searchBar.SetBinding(JaldazoSearchBar.PlaceHolderTextProperty, new Binding("Translations[JaldazoSearchBar_ProductPlaceholder]", source: languageService));
                // Here the commands come from the templated page through TemplateBinding, whereas
                // LoadSearchPageTemplate binds the same names to the page model.
                searchBar.SetBinding(JaldazoSearchBar.SearchCommandProperty, new TemplateBinding("SearchCommand"));
                searchBar.SetValue(JaldazoSearchBar.TextProperty, string.Empty);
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
                masterGrid.Children.Add(progressIndicator);

                Grid.SetRow(hintsLayout, 4);
                hintsLayout.SetBinding(BindableLayout.ItemsSourceProperty, new TemplateBinding("PageHints"));
                // Uses this loader's CreateHintToast, which also gives each toast its own name
                // scope.
                hintsLayout.SetValue(BindableLayout.ItemTemplateProperty, new DataTemplate(CreateHintToast));
                masterGrid.Children.Add(hintsLayout);

                return masterGrid;
            }

            private static object CreateHintToast()
            {
                var toast = new JaldazoToast();
                NameScope.SetNameScope(toast, new NameScope());
                toast.Margin = new Thickness(0.0, 1.0, 0.0, 0.0);
                toast.SetBinding(JaldazoToast.HintProperty, new Binding("."));
                return toast;
            }

            /// <summary>
            /// Registers the element, then uses the name as its StyleId only if the StyleId is
            /// still null.
            /// </summary>
            private static void RegisterName(INameScope nameScope, string name, Element element)
            {
                nameScope.RegisterName(name, element);
                if (element.StyleId == null)
                    element.StyleId = name;
            }

            /// <summary>
            /// parentValues must be non-null because it is enumerated without a check. Only
            /// ResourceDictionary entries are searched, and the application's indexer throws when
            /// the key is missing there too.
            /// </summary>
            private object FindResource(string key)
            {
                foreach (object parent in parentValues)
                {
                    if (parent is ResourceDictionary dictionary && dictionary.TryGetValue(key, out object value))
                        return value;
                }
                return Application.Current.Resources[key];
            }
        }

        /// <summary>
        /// A row whose look is driven by item properties through named converters. For example,
        /// DividerType feeds three bindings (color, margin and ShowDivider), each through its own
        /// converter.
        /// </summary>
        private sealed class DefaultRowViewModelTemplateLoader : TemplateLoader
        {
            internal object LoadDataTemplate()
            {
                var row = new JaldazoDefaultRow();
                // Every converter is resolved when the row is built, so one missing key makes
                // LoadDataTemplate throw.
                row.SetBinding(VisualElement.BackgroundColorProperty, new Binding("BackgroundColor", converter: FindConverter("colorConverter")));
                row.SetBinding(JaldazoDefaultRow.DividerColorProperty, new Binding("DividerType", converter: FindConverter("dividerColorConverter")));
                row.SetBinding(JaldazoDefaultRow.DividerMarginProperty, new Binding("DividerType", converter: FindConverter("dividerMarginConverter")));
                row.SetBinding(JaldazoDefaultRow.LeftImageProperty, new Binding("LeftImageUrl", converter: FindConverter("ImageUrlConverter")));
                row.SetBinding(JaldazoDefaultRow.LeftTextProperty, new Binding("LeftText"));
                row.SetBinding(JaldazoDefaultRow.LeftText2Property, new Binding("LeftText2"));
                row.SetBinding(JaldazoDefaultRow.LeftText2MarginProperty, new Binding("LeftText2Margin", converter: FindConverter("StringToThicknessConverter")));
                row.SetBinding(JaldazoDefaultRow.LeftText2StyleProperty, new Binding("LeftText2Style", converter: FindConverter("StringToStyleConverter")));
                row.SetBinding(JaldazoDefaultRow.LeftTextStyleProperty, new Binding("LeftTextStyle", converter: FindConverter("StringToStyleConverter")));
                row.SetBinding(JaldazoDefaultRow.RightImageProperty, new Binding("RightImageUrl", converter: FindConverter("ImageUrlConverter")));
                row.SetBinding(JaldazoDefaultRow.RightTextProperty, new Binding("RightText"));
                row.SetBinding(JaldazoDefaultRow.RightTextStyleProperty, new Binding("RightTextStyle", converter: FindConverter("StringToStyleConverter")));
                // MarginType and PaddingType both go through MarginTypeToThicknessConverter.
                row.SetBinding(JaldazoDefaultRow.RowMarginProperty, new Binding("MarginType", converter: FindConverter("MarginTypeToThicknessConverter")));
                row.SetBinding(JaldazoDefaultRow.RowPaddingProperty, new Binding("PaddingType", converter: FindConverter("MarginTypeToThicknessConverter")));
                row.SetBinding(JaldazoDefaultRow.ShowDividerProperty, new Binding("DividerType", converter: FindConverter("dividerConverter")));
                return row;
            }

            /// <summary>
            /// For each parent in order, checks it as a ResourceDictionary or as a VisualElement's
            /// Resources, and the first match wins. It then tries the application's resources and
            /// otherwise throws KeyNotFoundException naming the key. A value that is not a
            /// converter fails the cast.
            /// </summary>
            private IValueConverter FindConverter(string key)
            {
                object value;
                foreach (var parent in parentValues)
                {
                    if (parent is ResourceDictionary dictionary && dictionary.TryGetValue(key, out value))
                        return (IValueConverter)value;
                    if (parent is VisualElement element && element.Resources != null && element.Resources.TryGetValue(key, out value))
                        return (IValueConverter)value;
                }
                if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
                    return (IValueConverter)value;
                throw new KeyNotFoundException("StaticResource not found for key " + key);
            }
        }

        /// <summary>
        /// Binds a subset of JaldazoDefaultRow's properties: the divider, the left text and its
        /// style, the right image and the row margin. Background, left image, second text, right
        /// text and padding are left at their defaults.
        /// </summary>
        private sealed class HeadRowViewModelTemplateLoader : TemplateLoader
        {
            internal object LoadDataTemplate()
            {
                var row = new global::Jaldazo.XamarinApp.Controls.JaldazoDefaultRow();

                row.SetBinding(global::Jaldazo.XamarinApp.Controls.JaldazoDefaultRow.DividerColorProperty,
                    new global::Xamarin.Forms.Binding("DividerType", converter: (global::Xamarin.Forms.IValueConverter)FindResource("dividerColorConverter")));
                row.SetBinding(global::Jaldazo.XamarinApp.Controls.JaldazoDefaultRow.DividerMarginProperty,
                    new global::Xamarin.Forms.Binding("DividerType", converter: (global::Xamarin.Forms.IValueConverter)FindResource("dividerMarginConverter")));
                row.SetBinding(global::Jaldazo.XamarinApp.Controls.JaldazoDefaultRow.LeftTextProperty,
                    new global::Xamarin.Forms.Binding("LeftText"));
                row.SetBinding(global::Jaldazo.XamarinApp.Controls.JaldazoDefaultRow.LeftTextStyleProperty,
                    new global::Xamarin.Forms.Binding("LeftTextStyle", converter: (global::Xamarin.Forms.IValueConverter)FindResource("StringToStyleConverter")));
                row.SetBinding(global::Jaldazo.XamarinApp.Controls.JaldazoDefaultRow.RightImageProperty,
                    new global::Xamarin.Forms.Binding("RightImageUrl", converter: (global::Xamarin.Forms.IValueConverter)FindResource("ImageUrlConverter")));
                row.SetBinding(global::Jaldazo.XamarinApp.Controls.JaldazoDefaultRow.RowMarginProperty,
                    new global::Xamarin.Forms.Binding("MarginType", converter: (global::Xamarin.Forms.IValueConverter)FindResource("MarginTypeToThicknessConverter")));
                row.SetBinding(global::Jaldazo.XamarinApp.Controls.JaldazoDefaultRow.ShowDividerProperty,
                    new global::Xamarin.Forms.Binding("DividerType", converter: (global::Xamarin.Forms.IValueConverter)FindResource("dividerConverter")));

                return row;
            }

            /// <summary>
            /// Tolerates a null parentValues. Each parent is used as a ResourceDictionary, or
            /// failing that as a VisualElement's Resources. After that comes the application, then
            /// a KeyNotFoundException naming the key.
            /// </summary>
            private object FindResource(string key)
            {
                if (parentValues != null)
                {
                    foreach (var parent in parentValues)
                    {
                        var resources = parent as global::Xamarin.Forms.ResourceDictionary
                            ?? (parent as global::Xamarin.Forms.VisualElement)?.Resources;
                        if (resources != null && resources.TryGetValue(key, out var value))
                            return value;
                    }
                }

                var appResources = global::Xamarin.Forms.Application.Current?.Resources;
                if (appResources != null && appResources.TryGetValue(key, out var appValue))
                    return appValue;

                throw new global::System.Collections.Generic.KeyNotFoundException("StaticResource not found for key " + key);
            }
        }

        /// <summary>
        /// A "no results" block: a title, a message that names the search term, a back button, then
        /// a divider and a centred "for you" label below it.
        /// </summary>
        private sealed class NoResultsFoundTemplateLoader : TemplateLoader {

            internal object LoadDataTemplate()
            {
                var layout = new JaldazoStackLayout();
                NameScope.SetNameScope(layout, new NameScope());

                var noResultsLayout = new JaldazoStackLayout();
                noResultsLayout.Padding = new Thickness(16, 16, 16, 24);
                noResultsLayout.BackgroundColor = (Color)FindResource("ColorBeige");

                var titleLabel = new JaldazoLabel();
                titleLabel.Margin = new Thickness(0, 0, 0, 8);
                titleLabel.Style = (Style)FindResource("Netto16CenterBoldBlack");
                // Unlike the other templates, the translation paths start from the
                // BindingContext's LanguageService property rather than App.LanguageService, so
                // the context must expose one.
                titleLabel.SetBinding(Label.TextProperty, new Binding("LanguageService.Translations[TemplatesResources_NoResults]"));
                noResultsLayout.Children.Add(titleLabel);

                var messageLabel = new JaldazoLabel();
                messageLabel.Margin = new Thickness(0, 0, 0, 24);
                messageLabel.Style = (Style)FindResource("Netto14CenterRegularBlack");
                // The message is built from three spans in order: the Search translation, the
                // SearchTerm shown in ColorFuchsia, then the Negative translation.
                var message = new FormattedString();
                var searchSpan = new Span();
                searchSpan.SetBinding(Span.TextProperty, new Binding("LanguageService.Translations[TemplatesResources_Search]"));
                message.Spans.Add(searchSpan);
                var searchTermSpan = new Span();
                searchTermSpan.SetBinding(Span.TextProperty, new Binding("SearchTerm"));
                searchTermSpan.TextColor = (Color)FindResource("ColorFuchsia");
                message.Spans.Add(searchTermSpan);
                var negativeSpan = new Span();
                negativeSpan.SetBinding(Span.TextProperty, new Binding("LanguageService.Translations[TemplatesResources_Negative]"));
                message.Spans.Add(negativeSpan);
                messageLabel.FormattedText = message;
                noResultsLayout.Children.Add(messageLabel);

                var backButton = new JaldazoButton();
                // The back button's command is ClosePageCommand on the nearest ancestor whose
                // BindingContext is a BasePageModel.
                var pageModelSource = new RelativeBindingSource(RelativeBindingSourceMode.FindAncestorBindingContext, typeof(BasePageModel));
                backButton.SetBinding(Button.CommandProperty, new Binding("ClosePageCommand", source: pageModelSource));
                backButton.Style = (Style)FindResource("ButtonLBlack");
                backButton.SetBinding(Button.TextProperty, new Binding("LanguageService.Translations[TemplatesResources_Back]"));
                noResultsLayout.Children.Add(backButton);

                layout.Children.Add(noResultsLayout);
                layout.Children.Add(new JaldazoDivider());

                var forYouLabel = new Label();
                forYouLabel.Margin = new Thickness(0, 16, 0, 8);
                forYouLabel.HorizontalOptions = LayoutOptions.Center;
                forYouLabel.HorizontalTextAlignment = TextAlignment.Center;
                forYouLabel.Style = (Style)FindResource("Netto14CenterRegularBlack");
                forYouLabel.SetBinding(Label.TextProperty, new Binding("LanguageService.Translations[TemplatesResources_ForYou]"));
                layout.Children.Add(forYouLabel);

                return layout;
            }

            /// <summary>
            /// Checks the parentValues dictionaries, then root, then the application's indexer,
            /// which throws for a missing key.
            /// </summary>
            private object FindResource(string key)
            {
                if (parentValues != null)
                {
                    foreach (var parent in parentValues)
                    {
                        if (parent is ResourceDictionary dictionary && dictionary.TryGetValue(key, out var value))
                            return value;
                    }
                }
                if (root != null && root.TryGetValue(key, out var rootValue))
                    return rootValue;
                return Application.Current.Resources[key];
            }
        }

        /// <summary>
        /// Builds a BoxView with HeightRequest 0, so this footer takes no height. It declares its
        /// own parentValues and root instead of deriving from TemplateLoader.
        /// </summary>
        private sealed class DefaultBrandFooterTemplateLoader
        {
            public DefaultBrandFooterTemplateLoader() { }
            internal object LoadDataTemplate()
            {
                var template = new Xamarin.Forms.BoxView();
                var nameScope = new Xamarin.Forms.Internals.NameScope();
                global::Xamarin.Forms.Internals.NameScope.SetNameScope(template, nameScope);

                template.SetValue(global::Xamarin.Forms.VisualElement.HeightRequestProperty, 0.0);
                return template;
            }

            internal object[] parentValues;
            internal TemplatesResources root;
        }

        private sealed class ChanelBrandFooterTemplateLoader
        {
            public ChanelBrandFooterTemplateLoader() { }
            /// <summary>
            /// A white stack with spacing 0 holding a 6-high black bar and a centred logo 110 high
            /// with 8 above and below. That is 6 + 8 + 110 + 8 = 132 units in total.
            /// </summary>
            internal object LoadDataTemplate()
            {
                var template = new Xamarin.Forms.BoxView();
                var logoImage = new Xamarin.Forms.Image();
                var stackLayout = new Xamarin.Forms.StackLayout();
                var nameScope = new Xamarin.Forms.Internals.NameScope();
                global::Xamarin.Forms.Internals.NameScope.SetNameScope(stackLayout, nameScope);

                stackLayout.SetValue(global::Xamarin.Forms.VisualElement.BackgroundColorProperty, global::Xamarin.Forms.Color.White);
                stackLayout.SetValue(global::Xamarin.Forms.StackLayout.SpacingProperty, 0.0);
                template.SetValue(global::Xamarin.Forms.VisualElement.HeightRequestProperty, 6.0);
                // Thickness(-2, 0) sets the left and right margins to −2, so the bar extends 2
                // units past each side of the stack.
                template.SetValue(global::Xamarin.Forms.View.MarginProperty, new global::Xamarin.Forms.Thickness(-2.0, 0.0));
                template.SetValue(global::Xamarin.Forms.VisualElement.BackgroundColorProperty, global::Xamarin.Forms.Color.Black);
                stackLayout.Children.Add(template);

                logoImage.SetValue(global::Xamarin.Forms.View.MarginProperty, new global::Xamarin.Forms.Thickness(0.0, 8.0));
                logoImage.SetValue(global::Xamarin.Forms.VisualElement.HeightRequestProperty, 110.0);
                // ImageSourceConverter turns the file name into an ImageSource when the footer is
                // built.
                logoImage.SetValue(global::Xamarin.Forms.Image.SourceProperty, (new global::Xamarin.Forms.ImageSourceConverter()).ConvertFromInvariantString("chanel"));
                logoImage.SetValue(global::Xamarin.Forms.View.HorizontalOptionsProperty, global::Xamarin.Forms.LayoutOptions.Center);
                stackLayout.Children.Add(logoImage);

                return stackLayout;
            }

            internal object[] parentValues;
            internal TemplatesResources root;
        }
    }
}
