using System.Collections.Generic;
using Jaldazo.XamarinApp.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace Jaldazo.XamarinApp.Resources
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TemplatesResources : ResourceDictionary
    {
        private View CreateHintsPageLayout()
        {
            var pageGrid = new JaldazoGrid();
            var headerGrid = new JaldazoGrid();

            // A fresh name scope per call keeps "grid" unique inside each page built from this
            // template, so lookups by that name find this page's header.
            var nameScope = new NameScope();
            NameScope.SetNameScope(pageGrid, nameScope);
            ((INameScope)nameScope).RegisterName("grid", headerGrid);
            if (headerGrid.StyleId == null)
                headerGrid.StyleId = "grid";

            // Header row height includes the platform top padding below, so iOS leaves 98 - 44 =
            // 54 and Android 78 - 24 = 54 for the logo.
            var headerHeight = new OnPlatform<GridLength>
            {
                Platforms =
                {
                    new On { Platform = new List<string> { "iOS" }, Value = new GridLength(98) },
                    new On { Platform = new List<string> { "Android" }, Value = new GridLength(78) }
                }
            };
            pageGrid.RowDefinitions.Add(new RowDefinition { Height = headerHeight });
            pageGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
            pageGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            headerGrid.BackgroundColor = Color.FromRgb(254, 254, 253);
            headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            headerGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
            headerGrid.Padding = new OnPlatform<Thickness>
            {
                Platforms =
                {
                    new On { Platform = new List<string> { "iOS" }, Value = new Thickness(0, 44, 0, 0) },
                    new On { Platform = new List<string> { "Android" }, Value = new Thickness(0, 24, 0, 0) }
                }
            };

            var logo = new Image
            {
                Aspect = Aspect.AspectFit,
                HorizontalOptions = LayoutOptions.Center,
                Source = "pd_logo_small",
                VerticalOptions = LayoutOptions.Center
            };
            headerGrid.Children.Add(logo);
            pageGrid.Children.Add(headerGrid);

            var contentPresenter = new ContentPresenter();
            // Row 1 is the Star row, so page content takes whatever height the header and hints
            // leave.
            Grid.SetRow(contentPresenter, 1);
            pageGrid.Children.Add(contentPresenter);

            var hintsLayout = new JaldazoStackLayout();
            Grid.SetRow(hintsLayout, 2);
            // The TemplateBinding resolves "PageHints" on the templated page, so each page using
            // this template supplies its own hint list; an empty or null list leaves the Auto row
            // at zero height.
            hintsLayout.SetBinding(BindableLayout.ItemsSourceProperty, new TemplateBinding("PageHints"));
            BindableLayout.SetItemTemplate(hintsLayout, new DataTemplate(() =>
            {
                // The 1-unit top margin separates stacked hints.
                var toast = new JaldazoToast { Margin = new Thickness(0, 1, 0, 0) };
                toast.SetBinding(JaldazoToast.HintProperty, new Binding("."));
                return toast;
            }));
            pageGrid.Children.Add(hintsLayout);

            return pageGrid;
        }
    }
}
