namespace Jaldazo.XamarinApp.Resources
{
    using System.Collections.Generic;
    using Jaldazo.XamarinApp.Controls;
    using Jaldazo.XamarinApp.ViewModels;
    using Xamarin.Forms;
    using Xamarin.Forms.Internals;

    public partial class TemplatesResources : ResourceDictionary
    {
        /// <summary>
        /// Builds the search page layout: a header row of platform-set height, a content row that
        /// fills the rest, and a row sized to the hint toasts.
        /// </summary>
        private object LoadSearchPageTemplate()
        {
            var rootGrid = new JaldazoGrid();
            var nameScope = new NameScope();
            // Registering names in this scope lets the page look up the grid and the search bar by
            // name after the template is applied.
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

            // The header height differs by platform, 100 on iOS and 80 on Android; the top padding
            // below is counted inside it.
            var headerHeight = new OnPlatform<GridLength>();
            headerHeight.Platforms.Add(new On { Platform = new List<string> { "iOS" }, Value = "100" });
            headerHeight.Platforms.Add(new On { Platform = new List<string> { "Android" }, Value = "80" });
            rootGrid.RowDefinitions.Add(new RowDefinition { Height = headerHeight });
            rootGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
            rootGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            var headerPadding = new OnPlatform<Thickness>();
            // The top padding pushes the search bar below the status bar: 44 on iOS and 24 on
            // Android.
            headerPadding.Platforms.Add(new On { Platform = new List<string> { "iOS" }, Value = "0,44,0,0" });
            headerPadding.Platforms.Add(new On { Platform = new List<string> { "Android" }, Value = "0,24,0,0" });

            grid.BackgroundColor = new Color(0.9960784316062927, 0.9960784316062927, 0.9921568632125854, 1);
            grid.ColumnDefinitions = new ColumnDefinitionCollection
            {
                new ColumnDefinition { Width = GridLength.Star },
            };
            grid.RowDefinitions = new RowDefinitionCollection
            {
                new RowDefinition { Height = GridLength.Star },
                new RowDefinition { Height = new GridLength(0.5) },
            };
            grid.Padding = headerPadding;

            Grid.SetColumn(searchBar, 0);
            Grid.SetColumnSpan(searchBar, 3);
            // The padding is set directly because the search bar sets no padding of its own in
            // this code.
            searchBar.SetValue(Layout.PaddingProperty, new Thickness(16, 16, 16, 8));
            searchBar.SetBinding(JaldazoSearchBar.CancelButtonVisibleProperty, PageModelBinding("SearchBarCancelVisible"));
            searchBar.SetBinding(JaldazoSearchBar.CancelSearchCommandProperty, PageModelBinding("CancelSearchCommand"));
            // IsSearchBarVisible comes from the templated page, not from the page model, so each
            // page decides whether to show the bar.
            searchBar.SetBinding(VisualElement.IsVisibleProperty, new TemplateBinding("IsSearchBarVisible"));
            // The placeholder follows the current language through the LanguageService
            // translations indexer.
            searchBar.SetBinding(JaldazoSearchBar.PlaceHolderTextProperty, new Binding("Translations[JaldazoSearchBar_ProductPlaceholder]", source: App.LanguageService));
            searchBar.SetBinding(JaldazoSearchBar.SearchCommandProperty, PageModelBinding("SearchCommand"));
            searchBar.SetValue(JaldazoSearchBar.TextProperty, "A");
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

            // The busy indicator shares row 1 with the content, so it covers only the content and
            // leaves the header usable.
            rootGrid.Children.Add(CreateProgressIndicator(1));
            rootGrid.Children.Add(CreateHintsLayout(2));
            return rootGrid;
        }

        /// <summary>
        /// Same as the search page but without a header, so content, busy indicator and hints move
        /// up one row.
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

        private static Binding PageModelBinding(string path)
        {
            // Binds to the nearest ancestor whose binding context is a BasePageModel, which lets
            // the template reach page model commands.
            return new Binding(path, source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestorBindingContext, typeof(BasePageModel)));
        }

        private static JaldazoProgressIndicator CreateProgressIndicator(int row)
        {
            var progressIndicator = new JaldazoProgressIndicator();
            Grid.SetRow(progressIndicator, row);
            progressIndicator.HorizontalOptions = LayoutOptions.Fill;
            progressIndicator.SetBinding(VisualElement.IsVisibleProperty, new TemplateBinding("IsBusy"));
            progressIndicator.VerticalOptions = LayoutOptions.Fill;
            return progressIndicator;
        }

        private static JaldazoStackLayout CreateHintsLayout(int row)
        {
            var content = new JaldazoStackLayout();
            Grid.SetRow(content, row);
            content.SetBinding(BindableLayout.ItemsSourceProperty, new TemplateBinding("PageHints"));
            // Each item in PageHints becomes one toast, stacked in list order.
            BindableLayout.SetItemTemplate(content, new DataTemplate(CreateHintToast));
            return content;
        }

        private static object CreateHintToast()
        {
            var toast = new JaldazoToast
            {
                Margin = new Thickness(0, 1, 0, 0),
            };
            // The whole hint item is bound, not one of its properties.
            toast.SetBinding(JaldazoToast.HintProperty, new Binding("."));
            return toast;
        }
    }
}
