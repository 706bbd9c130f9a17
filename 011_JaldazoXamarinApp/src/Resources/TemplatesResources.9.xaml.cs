using Jaldazo.XamarinApp.Controls;
using Jaldazo.XamarinApp.Controls.Rows;
using Jaldazo.XamarinApp.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace Jaldazo.XamarinApp.Resources
{
    public partial class TemplatesResources : ResourceDictionary
    {
        /// <summary>
        /// Builds one option row: a name, then a horizontal strip of images. The item is expected
        /// to expose Selected and Entity, and Entity to expose ImageUrl, Name and ImageUrls.
        /// </summary>
        private object LoadDataTemplate()
        {
            var container = new JaldazoStackLayout();
            var row = new JaldazoRadioRow();
            var content = new JaldazoStackLayout();
            var grid = new JaldazoGrid();
            var nameLabel = new Label();
            var imagesLayout = new JaldazoStackLayout();

            // A fresh name scope per instance lets every generated row register the name "row"
            // without clashing with other rows.
            var nameScope = new NameScope();
            NameScope.SetNameScope(container, nameScope);
            ((INameScope)nameScope).RegisterName("row", row);
            // StyleId is only filled in when not already set, so an existing value is kept.
            if (row.StyleId == null)
                row.StyleId = "row";

            container.BackgroundColor = (Color)ResolveStaticResource("ColorWhite");
            container.SetValue(VisualElement.HeightRequestProperty, 96.5);

            row.SetValue(Layout.PaddingProperty, new Thickness(0.0, 0.0, 0.0, 0.0));
            row.DefaultFrameBorderColor = Color.White;
            // The row is 96 high inside a 96.5 container, leaving half a unit of the white
            // background visible below it.
            row.SetValue(VisualElement.HeightRequestProperty, 96.0);
            row.SetBinding(JaldazoRadioRow.ItemProperty, new Binding("."));
            row.SetBinding(JaldazoRadioRow.RadioImageProperty, new Binding("Entity.ImageUrl"));
            // TwoWay lets a tap on the row write Selected back to the item.
            row.SetBinding(JaldazoRadioRow.SelectedProperty, new Binding("Selected", BindingMode.TwoWay));
            row.SetValue(JaldazoRadioRow.ShowDividerProperty, true);
            row.SetValue(JaldazoRadioRow.ShowFrameWhenSelectedProperty, false);

            // The inner content binds to Entity, so Name and ImageUrls below resolve against it
            // rather than the item itself.
            content.SetBinding(BindableObject.BindingContextProperty, new Binding("Entity"));

            grid.SetValue(View.MarginProperty, new Thickness(16.0, 16.0, 16.0, 16.0));
            // The first column takes the remaining width; the two auto columns stay empty unless
            // content is placed there.
            grid.SetValue(Grid.ColumnDefinitionsProperty, new ColumnDefinitionCollectionTypeConverter().ConvertFromInvariantString("*,auto, auto"));
            grid.SetValue(Grid.RowDefinitionsProperty, new RowDefinitionCollectionTypeConverter().ConvertFromInvariantString("auto,auto"));
            grid.SetValue(Grid.RowSpacingProperty, 0.0);

            nameLabel.SetValue(Grid.ColumnProperty, 0);
            nameLabel.Style = (Style)ResolveStaticResource("Netto18LeftBoldBlack");
            nameLabel.SetBinding(Label.TextProperty, new Binding("Name"));
            grid.Children.Add(nameLabel);

            imagesLayout.SetValue(Grid.RowProperty, 1);
            imagesLayout.SetBinding(BindableLayout.ItemsSourceProperty, new Binding("ImageUrls"));
            imagesLayout.SetValue(StackLayout.OrientationProperty, StackOrientation.Horizontal);
            // A new template per row, producing one image per URL in ImageUrls.
            imagesLayout.SetValue(BindableLayout.ItemTemplateProperty, new DataTemplate(LoadDataTemplate_2));
            grid.Children.Add(imagesLayout);

            content.Children.Add(grid);
            row.SetValue(JaldazoRadioRow.ContainerContentProperty, content);
            container.Children.Add(row);
            return container;
        }

        private object LoadDataTemplate_2()
        {
            var image = new Image();
            NameScope.SetNameScope(image, new NameScope());
            image.SetValue(View.MarginProperty, new Thickness(0, 8, 4, 0));
            // Each element of ImageUrls is used directly as the image source.
            image.SetBinding(Image.SourceProperty, new Binding("."));
            return image;
        }

        private object LoadDataTemplate_3()
        {
            var product = new JaldazoSingleProductLarge();
            NameScope.SetNameScope(product, new NameScope());
            product.SetValue(Layout.PaddingProperty, new Thickness(8.0, 0.0, 0.0, 0.0));
            product.BackgroundColor = (Color)ResolveStaticResource("ColorWhite");
            product.SetBinding(JaldazoSingleProductLarge.TappedCommandProperty, CreateItemTappedBinding());
            return product;
        }

        private object LoadDataTemplate_4()
        {
            var productBox = new JaldazoTwoProductBox();
            NameScope.SetNameScope(productBox, new NameScope());
            productBox.BackgroundColor = (Color)ResolveStaticResource("ColorWhite");
            productBox.SetValue(VisualElement.HeightRequestProperty, 396.0);
            productBox.SetBinding(JaldazoTwoProductBox.TappedCommandProperty, CreateItemTappedBinding());
            return productBox;
        }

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
            carousel.SetBinding(ItemTappedContentView.ItemTappedCommandProperty, CreateItemTappedBinding());
            return carousel;
        }

        /// <summary>
        /// A new Binding is built on every call because one Binding instance cannot be applied to
        /// several targets; each template instance needs its own.
        /// </summary>
        private static Binding CreateItemTappedBinding()
        {
            var relativeSource = new RelativeSourceExtension();
            relativeSource.AncestorType = typeof(BasePageModel);
            // AncestorType makes the binding walk up the visual tree to the nearest BasePageModel
            // ancestor, so a tap reaches the page model's command rather than the item's own
            // binding context.
            var source = ((IMarkupExtension<RelativeBindingSource>)relativeSource).ProvideValue(null);
            return new Binding("ItemTappedCommand", source: source);
        }

        /// <summary>
        /// Keys in this dictionary win over application-wide resources. A key present in neither
        /// makes the indexer throw KeyNotFoundException.
        /// </summary>
        private object ResolveStaticResource(string key)
        {
            if (TryGetValue(key, out var value))
                return value;
            return Application.Current.Resources[key];
        }
    }
}
