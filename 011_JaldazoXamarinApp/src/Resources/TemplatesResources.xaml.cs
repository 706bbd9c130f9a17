/*
 * Defines a resource dictionary whose properties supply Xamarin.Forms DataTemplates built in code
 * rather than XAML. Each template property creates a new DataTemplate on every read, and its
 * factory runs once for each item a list or carousel displays. The factories fetch styles, colors
 * and converters by key, first from this dictionary and then from the application's resources. The
 * largest template lays out a product variation as two alternative grids inside a radio row, and a
 * page-level flag switches which grid is visible.
 */
using System;
using System.Collections.Generic;
using Jaldazo.Shop.ViewModels;
using Jaldazo.Utils.Base.Services;
using Jaldazo.UtilsStd;
using Jaldazo.XamarinApp.Controls;
using Jaldazo.XamarinApp.Controls.Filters;
using Jaldazo.XamarinApp.Core;
using Jaldazo.XamarinApp.ViewModels;
using FreshMvvm;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Jaldazo.XamarinApp.Resources
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TemplatesResources : ResourceDictionary
    {
        public TemplatesResources()
        {
            // Loads the XAML part first, so resources declared there are in the dictionary before
            // any template factory calls TryGetValue on it.
            InitializeComponent();
        }

        private void Button_Clicked(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Resolves the service from the FreshMvvm container on every access rather than caching
        /// it, so the container must have it registered before this is read.
        /// </summary>
        public ILanguageService LanguageService => FreshIOC.Container.Resolve<ILanguageService>();

        public DataTemplate EmptyDataTemplate => new DataTemplate(() =>
        {
            // Used where a list needs a placeholder item; it renders only a horizontal spacer
            // sized by the shared grid spacing constant.
            return new SeparatorHorizontalView(Constants.GridItemContentSpacing);
        });

        public DataTemplate ProductCarouselItemDataTemplate => new DataTemplate(() =>
        {
            object imageUrlConverter;
            // Looks in this dictionary, then in the application resources. If neither has the key,
            // or the value is not an IValueConverter, the `as` cast below gives null and the image
            // binds ImageUrl with no converter.
            if (!TryGetValue("ImageUrlConverter", out imageUrlConverter) && Application.Current != null)
                Application.Current.Resources.TryGetValue("ImageUrlConverter", out imageUrlConverter);

            var image = new Image
            {
                Aspect = Aspect.AspectFill,
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.Start
            };
            // The binding path is the ProductCarouselItemViewModel.ImageUrl property, so each
            // item's BindingContext is expected to expose ImageUrl.
            image.SetBinding(Image.SourceProperty, nameof(ProductCarouselItemViewModel.ImageUrl), converter: imageUrlConverter as IValueConverter);

            // Fixes the image area at 135 by 135 inside 16 units of padding; the image is added
            // without row or column settings, so it sits in row 0, column 0.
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
            imageGrid.Children.Add(image);

            var separator = new BoxView
            {
                BackgroundColor = Color.WhiteSmoke
            };
            // The outer grid below has a star column and a 4-unit column, so this separator fills
            // a thin strip to the right of the image card.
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

        public DataTemplate LoadDataTemplate => new DataTemplate(() =>
        {
            // Resolves a StaticResource-style key, first locally and then application-wide. It
            // throws instead of returning null, so a missing style or converter fails when a row
            // is realized rather than leaving a blank view; the callers' direct casts also throw
            // if a key holds the wrong type.
            object FindByKey(string key)
            {
                if (TryGetValue(key, out var value))
                    return value;
                if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
                    return value;
                throw new KeyNotFoundException($"StaticResource not found for key {key}");
            }

            // Reads AlternativeDisplayMode from the nearest ancestor whose BindingContext is a
            // VariationSelectionsPageModel, not from the row item, so one page-wide flag drives
            // every row. Passing the inverse converter yields the opposite visibility.
            Binding AlternativeDisplayModeBinding(IValueConverter converter = null) =>
                new Binding("AlternativeDisplayMode", converter: converter,
                    source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestorBindingContext, typeof(VariationSelectionsPageModel)));

            // Always writes the column span as well, defaulting to 1, so a reused view never keeps
            // an earlier span. It returns the same view so placement can be chained inside
            // Children.Add.
            T Place<T>(T view, int row, int column, int columnSpan = 1) where T : View
            {
                Grid.SetRow(view, row);
                Grid.SetColumn(view, column);
                Grid.SetColumnSpan(view, columnSpan);
                return view;
            }

            Label CreateTextLabel(string style, string textPath)
            {
                var label = new Label
                {
                    Style = (Style)FindByKey(style)
                };
                label.SetBinding(Label.TextProperty, textPath);
                return label;
            }

            // Both grids put availability at row 3, spanning columns 0 and 1; in the alternative
            // grid that row is the fixed 20-unit one.
            Label CreateAvailabilityLabel()
            {
                var availabilityLabel = new Label
                {
                    HorizontalTextAlignment = TextAlignment.Start,
                    Style = (Style)FindByKey("Netto12LeftRegular")
                };
                availabilityLabel.SetBinding(Label.TextProperty, "AvailabilityText");
                availabilityLabel.SetBinding(Label.TextColorProperty, new Binding("AvailabilityColor", converter: (IValueConverter)FindByKey("NullToGreenColorConverter")));
                return Place(availabilityLabel, 3, 0, 2);
            }

            // The fixed 42 by 20 bordered frame holds the discount text and is hidden unless
            // RenderDiscountBatch is true; it sits at row 0, column 1, between the description and
            // the price.
            Frame CreateDiscountFrame()
            {
                var discountFrame = new Frame
                {
                    Margin = new Thickness(0, 0, 20, 0),
                    Padding = new Thickness(0),
                    BorderColor = (Color)FindByKey("ColorBlack"),
                    CornerRadius = 3,
                    HasShadow = false,
                    HeightRequest = 20,
                    HorizontalOptions = LayoutOptions.Start,
                    VerticalOptions = LayoutOptions.Center,
                    WidthRequest = 42,
                    Content = CreateTextLabel("Netto12CenterRegularBlack", "FormattedDiscount")
                };
                discountFrame.SetBinding(VisualElement.IsVisibleProperty, "RenderDiscountBatch");
                return Place(discountFrame, 0, 1);
            }

            JaldazoStackLayout CreatePriceStack()
            {
                var fireImage = new Image
                {
                    Source = "fire",
                    Margin = new Thickness(0, 0, 8, 0),
                    WidthRequest = 10,
                    HeightRequest = 12
                };
                // This image and the premium one below take the same two inputs and differ only in
                // passing IsPremium through the inverse converter, so the standard icon depends on
                // non-premium items and the premium icon on premium ones.
                fireImage.SetBinding(VisualElement.IsVisibleProperty, new MultiBinding
                {
                    Converter = (IMultiValueConverter)FindByKey("AllTrueMultiConverter"),
                    Bindings =
                    {
                        new Binding("RenderFireIcon"),
                        new Binding("IsPremium", converter: (IValueConverter)FindByKey("inverseBooleanConverter"))
                    }
                });

                var premiumFireImage = new Image
                {
                    Source = "fire_premium",
                    Margin = new Thickness(0, 0, 8, 0),
                    WidthRequest = 10,
                    HeightRequest = 12
                };
                premiumFireImage.SetBinding(VisualElement.IsVisibleProperty, new MultiBinding
                {
                    Converter = (IMultiValueConverter)FindByKey("AllTrueMultiConverter"),
                    Bindings =
                    {
                        new Binding("RenderFireIcon"),
                        new Binding("IsPremium")
                    }
                });

                var priceLabel = CreateTextLabel("Netto16RightRegularBlack", "FormattedPrice");
                // The price color follows IsPremium through a converter, and the text comes from
                // FormattedPrice.
                priceLabel.SetBinding(Label.TextColorProperty, new Binding("IsPremium", converter: (IValueConverter)FindByKey("BoolToPremiumColorConverter")));

                return Place(new JaldazoStackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    HorizontalOptions = LayoutOptions.EndAndExpand,
                    Children = { fireImage, premiumFireImage, priceLabel }
                }, 0, 2);
            }

            Label CreateUvpLabel(string style)
            {
                var uvpLabel = CreateTextLabel(style, "FormattedUvp");
                // RenderStrikeThrough selects the text decorations through a converter, so the UVP
                // is struck through only when the item asks for it.
                uvpLabel.SetBinding(Label.TextDecorationsProperty, new Binding("RenderStrikeThrough", converter: (IValueConverter)FindByKey("stringToTextDecorationsConverter")));
                return Place(uvpLabel, 1, 2);
            }

            // Unlike the other builders, this label is not placed here, because each grid puts it
            // in a different cell and span.
            Label CreateLowestPriceLabel()
            {
                var lowestPriceLabel = CreateTextLabel("Netto12RightRegularGrey", "ThirtyDaysLowestPrice");
                lowestPriceLabel.SetBinding(VisualElement.IsVisibleProperty, "RenderThirtyDaysLowestPrice");
                // Set explicitly so the lowest price never shows a decoration, whatever the style
                // supplies.
                lowestPriceLabel.TextDecorations = TextDecorations.None;
                return lowestPriceLabel;
            }

            Label CreateYouSaveLabel()
            {
                var youSaveLabel = CreateTextLabel("Netto12RightRegularBlack", "YouSaveText");
                youSaveLabel.Margin = new Thickness(0, 4, 0, 0);
                return Place(youSaveLabel, 3, 2);
            }

            // Standard layout: row 0 holds the description, discount and price; row 1 holds price
            // per 100 (columns 0 and 1) and the UVP; row 2, fixed at 20, holds the lowest price
            // across all three columns; row 3 holds availability and the saving text.
            var articleGrid = new JaldazoGrid
            {
                Margin = 16,
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = GridLength.Star },
                    new ColumnDefinition { Width = GridLength.Auto },
                    new ColumnDefinition { Width = GridLength.Auto }
                },
                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = new GridLength(20) },
                    new RowDefinition { Height = GridLength.Auto }
                },
                RowSpacing = 4
            };
            // Visible when AlternativeDisplayMode is false; the alternative grid below binds the
            // same flag without inversion, so exactly one of the two appears at a time.
            articleGrid.SetBinding(VisualElement.IsVisibleProperty, AlternativeDisplayModeBinding((IValueConverter)FindByKey("inverseBooleanConverter")));
            articleGrid.Children.Add(Place(CreateTextLabel("Netto14LeftBoldBlack", "ArticleDescription"), 0, 0));
            articleGrid.Children.Add(Place(CreateTextLabel("Netto12LeftRegularGrey", "FormattedPricePer100"), 1, 0, 2));
            articleGrid.Children.Add(CreateAvailabilityLabel());
            articleGrid.Children.Add(CreateDiscountFrame());
            articleGrid.Children.Add(CreatePriceStack());
            articleGrid.Children.Add(CreateUvpLabel("Netto12RightRegularGrey"));
            articleGrid.Children.Add(Place(CreateLowestPriceLabel(), 2, 0, 3));
            articleGrid.Children.Add(CreateYouSaveLabel());

            // Alternative layout: description and size fill rows 0 and 1, row 2 pairs a hidden
            // spacer label with the lowest price in column 2, and the fixed 20-unit row 3 holds
            // availability and the saving text.
            var alternativeGrid = new JaldazoGrid
            {
                Margin = 16,
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = GridLength.Star },
                    new ColumnDefinition { Width = GridLength.Auto },
                    new ColumnDefinition { Width = GridLength.Auto }
                },
                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = new GridLength(20) }
                },
                RowSpacing = 0
            };
            alternativeGrid.SetBinding(VisualElement.IsVisibleProperty, AlternativeDisplayModeBinding());
            alternativeGrid.Children.Add(Place(CreateTextLabel("Netto14LeftBoldBlack", "Description"), 0, 0));
            alternativeGrid.Children.Add(Place(CreateTextLabel("Netto12LeftRegularGrey", "Size"), 1, 0));
            // Added with IsVisible false and no binding, so it takes up no space unless something
            // sets it visible.
            alternativeGrid.Children.Add(Place(new Label
            {
                Margin = new Thickness(0, 0, 0, 5),
                IsVisible = false,
                Style = (Style)FindByKey("Netto12LeftRegularGrey")
            }, 2, 0, 2));
            alternativeGrid.Children.Add(CreateAvailabilityLabel());
            alternativeGrid.Children.Add(CreateDiscountFrame());
            alternativeGrid.Children.Add(CreatePriceStack());
            alternativeGrid.Children.Add(CreateUvpLabel("Netto12RightRegularBlack"));
            alternativeGrid.Children.Add(Place(CreateLowestPriceLabel(), 2, 2));
            alternativeGrid.Children.Add(CreateYouSaveLabel());

            var variationContent = new JaldazoStackLayout
            {
                Children = { articleGrid, alternativeGrid }
            };
            // Both grids resolve their paths against the item's Entity, while the row itself keeps
            // the outer item for Selected and Entity.ImageUrl.
            variationContent.SetBinding(BindableObject.BindingContextProperty, "Entity");

            var row = new JaldazoRadioRow
            {
                StyleId = "row",
                Padding = new Thickness(0, 0, 1, 8),
                DefaultFrameBorderColor = (Color)FindByKey("ColorDividers")
            };
            row.SetBinding(JaldazoRadioRow.AlternativeDisplayModeProperty, AlternativeDisplayModeBinding());
            // Hands the whole item to the row, which receives it through its Item property.
            row.SetBinding(JaldazoRadioRow.ItemProperty, new Binding("."));
            row.SetBinding(JaldazoRadioRow.RadioImageProperty, "Entity.ImageUrl");
            // TwoWay sends the user's radio choice back into the item's Selected property as well
            // as showing it.
            row.SetBinding(JaldazoRadioRow.SelectedProperty, new Binding("Selected", BindingMode.TwoWay));
            // Set as a value rather than bound; each template instance builds its own
            // variationContent, so rows never share a view.
            row.SetValue(JaldazoRadioRow.ContainerContentProperty, variationContent);

            var variationChooserRow = new StackLayout
            {
                BackgroundColor = (Color)FindByKey("ColorWhite"),
                Children = { row }
            };

            return variationChooserRow;
        });
    }
}
