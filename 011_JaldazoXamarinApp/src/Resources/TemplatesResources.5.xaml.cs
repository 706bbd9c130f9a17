using Xamarin.Forms.Xaml;
using Xamarin.Forms;
using FFImageLoading.Forms;
using FFImageLoading.Transformations;

using FreshMvvm;
using FormsControls.Base;
using Jaldazo.Shop.ViewModels;
using Jaldazo.Shop.ViewModels.Ui;
using Jaldazo.Shop.ViewModels.Enums;
using Jaldazo.Shop.ViewModels.Exceptions;
using Jaldazo.XamarinApp.Core;
using Jaldazo.XamarinApp.Converters;
using Jaldazo.XamarinApp.Controls;
using Jaldazo.XamarinApp.Controls.Rows;
using Jaldazo.XamarinApp.Controls.Filters;
using Jaldazo.XamarinApp.Pages.Category;
using Jaldazo.XamarinApp.Pages.Menu;
using Rg.Plugins.Popup.Contracts;
using Jaldazo.XamarinApp.Pages.User.Order;
using Jaldazo.XamarinApp.Concrete;
using Jaldazo.XamarinApp.Concrete.Dialogs;

namespace Jaldazo.XamarinApp.Resources
{
    [XamlFilePath("Resources\\TemplatesResources.xaml")]
    public partial class TemplatesResources : ResourceDictionary
	{
        public TemplatesResources()
        {
            InitializeComponent();
        }

        public DataTemplate EmptyDataTemplate => new DataTemplate(() =>
        {
            return new SeparatorHorizontalView(Constants.GridItemContentSpacing);
        });

        /// <summary>
        /// A new DataTemplate is built on every read of this property, so each consumer gets its
        /// own instance.
        /// </summary>
        public DataTemplate ProductCarouselItemDataTemplate => new DataTemplate(() =>
        {
            object imageUrlConverter;
            // The converter is looked up here first, then in the application resources; if neither
            // has it, the binding runs with no converter and the raw ImageUrl is used as the
            // source.
            if (!TryGetValue("ImageUrlConverter", out imageUrlConverter) && Application.Current != null)
                Application.Current.Resources.TryGetValue("ImageUrlConverter", out imageUrlConverter);

            var image = new Image
            {
                Aspect = Aspect.AspectFill,
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.Start
            };
            // The "as" cast yields null for a resource that is not an IValueConverter, which also
            // leaves the binding without a converter.
            image.SetBinding(Image.SourceProperty, nameof(ProductCarouselItemViewModel.ImageUrl), converter: imageUrlConverter as IValueConverter);

            var imageGrid = new JaldazoGrid
            {
                Padding = new Thickness(16),
                BackgroundColor = Color.White,
                ColumnSpacing = 0,
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = 135 }
                },
                RowDefinitions =
                {
                    new RowDefinition { Height = 135 },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto }
                }
            };
            // The image sits in the single 135 by 135 cell, so with AspectFill it is cropped to a
            // square; the two Auto rows stay empty and take no height.
            imageGrid.Children.Add(image);

            var separator = new BoxView
            {
                BackgroundColor = Color.WhiteSmoke
            };
            // Column 1 is the fixed 4-unit column of the outer grid, giving a thin strip at the
            // right edge of the white panel.
            Grid.SetColumn(separator, 1);

            var grid = new JaldazoGrid
            {
                ColumnSpacing = 0,
                RowSpacing = 16,
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = GridLength.Star },
                    new ColumnDefinition { Width = 4 }
                }
            };
            grid.Children.Add(imageGrid);
            grid.Children.Add(separator);

            return grid;
        });
    }
}
