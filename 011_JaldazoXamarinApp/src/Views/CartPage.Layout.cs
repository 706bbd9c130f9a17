/*
 * Builds the cart page's view tree in code. Row templates are registered in the page's own
 * resources and handed to a template selector, which picks a row view for each item of the bound
 * Rows collection. The layout also sets the tab badge and places a ScrollView that holds three
 * parts: the rows and the checkout/payment section, both shown while HasItems is true, and an
 * empty-cart section shown while it is false. Each row loader keeps a reference back to the page
 * and builds its view from the page's matching Create...Template method whenever a row is created.
 */
using System.Collections.Generic;
using Jaldazo.Shop.ViewModels;
using Jaldazo.XamarinApp.Controls;
using Jaldazo.XamarinApp.Controls.Badge;
using Jaldazo.XamarinApp.Core;
using Jaldazo.XamarinApp.ViewModels;
using PropertyChanged;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Jaldazo.XamarinApp.Views
{
    [AddINotifyPropertyChangedInterface]
    public partial class CartPage : PageBase
    {
        private CartPage _page;
        private ScrollView CartScrollView;
        /// <summary>
        /// Bindable layout whose children are generated from Rows, one view per item via the row
        /// template selector.
        /// </summary>
        private JaldazoStackLayout _rows;

        /// <summary>
        /// Looks in the page's own resources first, then in the application's, so a page-level key
        /// shadows an application-level key with the same name.
        /// </summary>
        private object FindResource(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value;
            // The application dictionary is indexed directly, so a key found in neither dictionary
            // throws instead of returning null.
            return Application.Current.Resources[key];
        }

        /// <summary>
        /// Resources is assigned before any template is added or FindResource is called, so
        /// page-level keys resolve from the start. The badge margin cast from OnPlatform picks the
        /// running platform's value. The payment divider grid uses columns "*,auto,*" and three
        /// 8-unit rows: both dividers sit in the middle row, and the label spans all three rows.
        /// This keeps the label centred between two equal-width lines. The empty-cart section binds
        /// HasItems through the inverse converter, so it shows exactly when the rows and bottom
        /// section are hidden.
        /// </summary>
        private void InitializeComponent()
        {
            _page = this;

            var resources = new ResourceDictionary();
            Resources = resources;

            var orderPositionTemplate = new DataTemplate(new OrderPositionRowTemplate { root = this, parentValues = new object[] { resources, this } }.LoadDataTemplate);
            resources.Add("ApiOrderPositionRowViewModelTemplate", orderPositionTemplate);
            var incentiveTemplate = new DataTemplate(new IncentiveRowTemplate { root = this, parentValues = new object[] { resources, this } }.LoadDataTemplate);
            resources.Add("ApiIncentiveRowViewModelTemplate", incentiveTemplate);
            var sampleTemplate = new DataTemplate(new SampleRowTemplate { root = this, parentValues = new object[] { resources, this } }.LoadDataTemplate);
            resources.Add("ApiSampleRowViewModelTemplate", sampleTemplate);
            var couponInputTemplate = new DataTemplate(new CouponInputRowTemplate { root = this, parentValues = new object[] { resources, this } }.LoadDataTemplate);
            resources.Add("ApiCouponInputRowViewModelTemplate", couponInputTemplate);
            var placeholderTemplate = new DataTemplate(new PlaceholderRowTemplate { root = this, parentValues = new object[] { resources, this } }.LoadDataTemplate);
            resources.Add("PlaceholderRowViewModelTemplate", placeholderTemplate);
            var toastTemplate = new DataTemplate(new ToastRowTemplate { root = this, parentValues = new object[] { resources, this } }.LoadDataTemplate);
            resources.Add("ApiToastRowViewModelTemplate", toastTemplate);
            var hintTemplate = new DataTemplate(new HintRowTemplate { root = this, parentValues = new object[] { resources, this } }.LoadDataTemplate);
            resources.Add("ApiHintRowViewModelTemplate", hintTemplate);
            var incentiveInfoTemplate = new DataTemplate(new IncentiveInfoCartTemplate { root = this, parentValues = new object[] { resources, this } }.LoadDataTemplate);
            resources.Add("apiIncentiveInfoCartTemplate", incentiveInfoTemplate);
            var defaultTemplate = new DataTemplate(new DefaultRowTemplate { root = this, parentValues = new object[] { resources, this } }.LoadDataTemplate);
            resources.Add("DefaultRowViewModelTemplateCart", defaultTemplate);

            var rowTemplateSelector = new RowViewModelTemplateSelector
            {
                ApiCouponInputRowViewModelTemplate = couponInputTemplate,
                ApiHintRowViewModelTemplate = hintTemplate,
                ApiIncentiveInfoCartTemplate = incentiveInfoTemplate,
                ApiIncentiveRowViewModelTemplate = incentiveTemplate,
                ApiOrderPositionRowViewModelTemplate = orderPositionTemplate,
                ApiSampleRowViewModelTemplate = sampleTemplate,
                ApiToastViewModelTemplate = toastTemplate,
                DefaultRowViewModelTemplate = defaultTemplate,
                PlaceholderRowViewModelTemplate = placeholderTemplate
            };
            resources.Add("RowViewModelTemplateSelector", rowTemplateSelector);

            SetValue(TabBadge.BadgeColorProperty, (Color)FindResource("ColorFuchsia"));
            SetValue(TabBadge.BadgeFontProperty, new FontTypeConverter().ConvertFromInvariantString("NettoProBold"));
            SetValue(TabBadge.BadgePositionProperty, BadgePosition.PositionTopCenter);
            SetBinding(TabBadge.BadgeTextProperty, new Binding("PositionsCount"));
            BackgroundColor = (Color)FindResource("ColorBeige");

            var badgeMargin = new OnPlatform<Thickness>();
            badgeMargin.Platforms.Add(new On { Platform = new List<string> { Device.iOS }, Value = new Thickness(0, 6, 0, 0) });
            badgeMargin.Platforms.Add(new On { Platform = new List<string> { Device.Android }, Value = new Thickness(0, 15, 12, 0) });
            SetValue(TabBadge.BadgeMarginProperty, (Thickness)badgeMargin);

            var pageLayout = new JaldazoStackLayout();

            _rows = new JaldazoStackLayout();
            _rows.BackgroundColor = (Color)FindResource("ColorBeige");
            BindableLayout.SetItemTemplateSelector(_rows, rowTemplateSelector);
            _rows.SetBinding(BindableLayout.ItemsSourceProperty, new Binding("Rows"));
            _rows.SetBinding(IsVisibleProperty, new Binding("HasItems"));
            pageLayout.Children.Add(_rows);

            var bottomContainer = new JaldazoStackLayout();
            bottomContainer.BackgroundColor = (Color)FindResource("ColorWhite");
            bottomContainer.SetBinding(IsVisibleProperty, new Binding("HasItems"));

            var goToCheckoutButton = new JaldazoButtonWithBusyIndicator();
            goToCheckoutButton.Margin = new Thickness(16, 16, 16, 0);
            goToCheckoutButton.SetBinding(JaldazoButtonWithBusyIndicator.ButtonCommandProperty, new Binding("GotoCheckoutCommand"));
            goToCheckoutButton.ButtonStyle = (Style)FindResource("ButtonXLGradient");
            goToCheckoutButton.SetBinding(JaldazoButtonWithBusyIndicator.IsBusyProperty, new Binding("GotoCheckoutCommand.IsExecuting"));
            goToCheckoutButton.SetValue(JaldazoButtonWithBusyIndicator.LoadingImageProperty, "loading_button_pink.gif");
            goToCheckoutButton.SetBinding(JaldazoButtonWithBusyIndicator.TextProperty, new Binding("Translations[Cart_Checkout]", source: App.LanguageService));
            bottomContainer.Children.Add(goToCheckoutButton);

            var paymentMethodsGrid = new Grid();
            paymentMethodsGrid.Margin = new Thickness(0);
            paymentMethodsGrid.Padding = new Thickness(16);
            paymentMethodsGrid.ColumnDefinitions = (ColumnDefinitionCollection)new ColumnDefinitionCollectionTypeConverter().ConvertFromInvariantString("*,auto,*");
            paymentMethodsGrid.ColumnSpacing = 16;
            paymentMethodsGrid.SetBinding(IsVisibleProperty, new Binding("ShowPaymentMethodDivider"));
            paymentMethodsGrid.RowDefinitions = (RowDefinitionCollection)new RowDefinitionCollectionTypeConverter().ConvertFromInvariantString("8,8,8");

            var leftDivider = new BoxView();
            Grid.SetRow(leftDivider, 1);
            leftDivider.BackgroundColor = (Color)FindResource("ColorDividers");
            leftDivider.HeightRequest = 0.5;
            leftDivider.VerticalOptions = LayoutOptions.Center;
            paymentMethodsGrid.Children.Add(leftDivider);

            var orderLabel = new Label();
            Grid.SetRowSpan(orderLabel, 3);
            Grid.SetColumn(orderLabel, 1);
            orderLabel.Margin = new Thickness(0, -2, 0, 0);
            orderLabel.Style = (Style)FindResource("Netto14LeftBoldBlack");
            orderLabel.SetBinding(Label.TextProperty, new Binding("Translations[Cart_Order]", source: App.LanguageService));
            orderLabel.TextColor = Color.FromHex("#232321");
            paymentMethodsGrid.Children.Add(orderLabel);

            var rightDivider = new BoxView();
            Grid.SetRow(rightDivider, 1);
            Grid.SetColumn(rightDivider, 2);
            rightDivider.BackgroundColor = (Color)FindResource("ColorDividers");
            rightDivider.HeightRequest = 0.5;
            rightDivider.VerticalOptions = LayoutOptions.Center;
            paymentMethodsGrid.Children.Add(rightDivider);

            bottomContainer.Children.Add(paymentMethodsGrid);

            var amazonPayFrame = new Frame();
            amazonPayFrame.Margin = new Thickness(16, 0, 16, 8);
            amazonPayFrame.Padding = new Thickness(16, 12, 16, 12);
            amazonPayFrame.BackgroundColor = Color.Transparent;
            amazonPayFrame.BorderColor = Color.FromHex("#232321");
            amazonPayFrame.CornerRadius = 4f;
            amazonPayFrame.HasShadow = false;
            amazonPayFrame.HorizontalOptions = LayoutOptions.FillAndExpand;
            amazonPayFrame.SetBinding(IsVisibleProperty, new Binding("IsAmazonPayCheckoutAvailable"));
            amazonPayFrame.VerticalOptions = LayoutOptions.Center;
            var amazonPayTap = new TapGestureRecognizer();
            amazonPayTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("PayWithAmazonPayCommand"));
            amazonPayFrame.GestureRecognizers.Add(amazonPayTap);

            var amazonPayGrid = new JaldazoGrid();
            amazonPayGrid.ColumnDefinitions = (ColumnDefinitionCollection)new ColumnDefinitionCollectionTypeConverter().ConvertFromInvariantString("auto,*");
            amazonPayGrid.HorizontalOptions = LayoutOptions.FillAndExpand;

            var amazonPayImage = new Image();
            amazonPayImage.HeightRequest = 24;
            amazonPayImage.HorizontalOptions = LayoutOptions.Start;
            amazonPayImage.Source = (ImageSource)new ImageSourceConverter().ConvertFromInvariantString("amazon");
            amazonPayImage.VerticalOptions = LayoutOptions.Center;
            amazonPayGrid.Children.Add(amazonPayImage);

            var amazonPayLabel = new Label();
            Grid.SetColumnSpan(amazonPayLabel, 2);
            amazonPayLabel.HeightRequest = 24;
            amazonPayLabel.Style = (Style)FindResource("Netto16CenterRegularBlack");
            amazonPayLabel.SetBinding(Label.TextProperty, new Binding("Translations[Cart_Amazon]", source: App.LanguageService));
            amazonPayGrid.Children.Add(amazonPayLabel);

            amazonPayFrame.Content = amazonPayGrid;
            bottomContainer.Children.Add(amazonPayFrame);

            var paypalFrame = new Frame();
            paypalFrame.Margin = new Thickness(16, 0, 16, 8);
            paypalFrame.Padding = new Thickness(16, 12, 16, 12);
            paypalFrame.BackgroundColor = Color.Transparent;
            paypalFrame.BorderColor = Color.FromHex("#232321");
            paypalFrame.CornerRadius = 4f;
            paypalFrame.HasShadow = false;
            paypalFrame.HorizontalOptions = LayoutOptions.FillAndExpand;
            paypalFrame.SetBinding(IsVisibleProperty, new Binding("IsPaypalCheckoutAvailable"));
            paypalFrame.VerticalOptions = LayoutOptions.Center;
            var paypalTap = new TapGestureRecognizer();
            paypalTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("PayWithPaypalCommand"));
            paypalFrame.GestureRecognizers.Add(paypalTap);

            var paypalGrid = new JaldazoGrid();
            paypalGrid.ColumnDefinitions = (ColumnDefinitionCollection)new ColumnDefinitionCollectionTypeConverter().ConvertFromInvariantString("auto,*");
            paypalGrid.HorizontalOptions = LayoutOptions.FillAndExpand;

            var paypalImage = new Image();
            paypalImage.HeightRequest = 24;
            paypalImage.HorizontalOptions = LayoutOptions.Start;
            paypalImage.Source = (ImageSource)new ImageSourceConverter().ConvertFromInvariantString("paypal_2");
            paypalImage.VerticalOptions = LayoutOptions.Center;
            paypalGrid.Children.Add(paypalImage);

            var paypalLabel = new Label();
            Grid.SetColumnSpan(paypalLabel, 2);
            paypalLabel.Style = (Style)FindResource("Netto16CenterRegularBlackNoLH");
            paypalLabel.SetBinding(Label.TextProperty, new Binding("Translations[Cart_Paypal]", source: App.LanguageService));
            paypalGrid.Children.Add(paypalLabel);

            paypalFrame.Content = paypalGrid;
            bottomContainer.Children.Add(paypalFrame);

            var paymentProviderCloud = new JaldazoPaymentProviderCloud();
            paymentProviderCloud.Margin = new Thickness(-16, -8, -16, -56);
            paymentProviderCloud.SetBinding(BindingContextProperty, new Binding("PaymentMethodsForCloud"));
            bottomContainer.Children.Add(paymentProviderCloud);

            pageLayout.Children.Add(bottomContainer);

            var emptyCartContainer = new JaldazoStackLayout();
            emptyCartContainer.BackgroundColor = (Color)FindResource("ColorBeige");
            emptyCartContainer.SetBinding(IsVisibleProperty, new Binding("HasItems", converter: (IValueConverter)FindResource("inverseBooleanConverter")));
            emptyCartContainer.VerticalOptions = LayoutOptions.FillAndExpand;

            var fluctuationGrid = new JaldazoGrid();
            fluctuationGrid.Margin = new Thickness(0, 0, 0, 0);
            fluctuationGrid.Padding = new Thickness(16);
            fluctuationGrid.BackgroundColor = (Color)FindResource("ColorWhite");
            fluctuationGrid.ColumnDefinitions = (ColumnDefinitionCollection)new ColumnDefinitionCollectionTypeConverter().ConvertFromInvariantString("16,*");
            fluctuationGrid.ColumnSpacing = 16;
            fluctuationGrid.RowSpacing = 0;
            fluctuationGrid.VerticalOptions = LayoutOptions.Center;

            var timerImage = new Image();
            timerImage.Aspect = Aspect.AspectFill;
            timerImage.HorizontalOptions = LayoutOptions.Start;
            timerImage.Source = (ImageSource)new ImageSourceConverter().ConvertFromInvariantString("timer");
            timerImage.VerticalOptions = LayoutOptions.Center;
            fluctuationGrid.Children.Add(timerImage);

            var fluctuationLabel = new Label();
            Grid.SetColumn(fluctuationLabel, 1);
            fluctuationLabel.Style = (Style)FindResource("Netto12LeftRegularBlack");
            fluctuationLabel.SetBinding(Label.TextProperty, new Binding("Translations[Cart_Fluctuation]", source: App.LanguageService));
            fluctuationGrid.Children.Add(fluctuationLabel);

            emptyCartContainer.Children.Add(fluctuationGrid);

            var emptyCartImage = new Image();
            emptyCartImage.Margin = new Thickness(0, 48, 0, 32);
            emptyCartImage.HorizontalOptions = LayoutOptions.Center;
            emptyCartImage.Source = (ImageSource)new ImageSourceConverter().ConvertFromInvariantString("cart_empty");
            emptyCartContainer.Children.Add(emptyCartImage);

            var emptyCartLabel = new Label();
            emptyCartLabel.Style = (Style)FindResource("Netto16CenterBoldBlack");
            emptyCartLabel.SetBinding(Label.TextProperty, new Binding("Translations[Cart_Empty]", source: App.LanguageService));
            emptyCartContainer.Children.Add(emptyCartLabel);

            pageLayout.Children.Add(emptyCartContainer);

            CartScrollView = new ScrollView();
            CartScrollView.Content = pageLayout;
            Content = CartScrollView;
        }

        /// <summary>
        /// Loaders of the row templates that InitializeComponent registers; each creates the row
        /// view that the page's matching Create...Template method describes.
        /// </summary>
        private abstract class RowTemplateLoader
        {
            /// <summary>
            /// Holds the page's ResourceDictionary and the page itself. Only the VisualElement
            /// entry is used for lookups, because FindConverter skips anything else.
            /// </summary>
            internal object[] parentValues;
            internal CartPage root;
        }

        private sealed class OrderPositionRowTemplate : RowTemplateLoader
        {
            /// <summary>
            /// The loader asks the page for a fresh template on every call. The content returned is
            /// then a new view for each row rather than a shared one.
            /// </summary>
            internal object LoadDataTemplate() => root.CreateProductCardTemplate().CreateContent();
        }

        private sealed class IncentiveRowTemplate : RowTemplateLoader
        {
            internal object LoadDataTemplate() => root.CreateIncentivePositionTemplate().CreateContent();
        }

        private sealed class SampleRowTemplate : RowTemplateLoader
        {
            internal object LoadDataTemplate() => root.CreateFreeSamplesCardTemplate().CreateContent();
        }

        private sealed class CouponInputRowTemplate : RowTemplateLoader
        {
            internal object LoadDataTemplate() => root.CreateCouponsControlTemplate().CreateContent();
        }

        private sealed class PlaceholderRowTemplate : RowTemplateLoader
        {
            internal object LoadDataTemplate() => root.CreatePlaceholderRowTemplate().CreateContent();
        }

        private sealed class HintRowTemplate : RowTemplateLoader
        {
            internal object LoadDataTemplate() => root.CreateHintRowTemplate().CreateContent();
        }

        private sealed class IncentiveInfoCartTemplate : RowTemplateLoader
        {
            internal object LoadDataTemplate() => root.CreateIncentiveInfoCardTemplate().CreateContent();
        }

        private sealed class ToastRowTemplate : RowTemplateLoader
        {
            internal object LoadDataTemplate()
            {
                var toast = new JaldazoToast();
                // The "." path binds the whole row item, not one of its properties, to the toast's
                // hint.
                toast.SetBinding(JaldazoToast.HintProperty, new Binding("."));
                return toast;
            }
        }

        /// <summary>
        /// Loader of the DefaultRowViewModelTemplateCart rows; its converters come from the
        /// resources of the elements in parentValues, here the page.
        /// </summary>
        private sealed class DefaultRowTemplate : RowTemplateLoader
        {
            internal object LoadDataTemplate()
            {
                JaldazoDefaultRow row = new JaldazoDefaultRow();

                row.SetBinding(VisualElement.BackgroundColorProperty,
                    new Binding("BackgroundColor", converter: FindConverter("colorConverter")));
                row.SetBinding(JaldazoDefaultRow.DividerColorProperty,
                    new Binding("DividerType", converter: FindConverter("dividerColorConverter")));
                row.SetBinding(JaldazoDefaultRow.DividerMarginProperty,
                    new Binding("DividerType", converter: FindConverter("dividerMarginConverter")));
                row.SetBinding(JaldazoDefaultRow.LeftImageProperty,
                    new Binding("LeftImageUrl", converter: FindConverter("ImageUrlConverter")));
                row.SetBinding(JaldazoDefaultRow.LeftTextProperty, new Binding("LeftText"));
                row.SetBinding(JaldazoDefaultRow.LeftText2Property, new Binding("LeftText2"));
                row.SetBinding(JaldazoDefaultRow.LeftText2MarginProperty,
                    new Binding("LeftText2Margin", converter: FindConverter("StringToThicknessConverter")));
                row.SetBinding(JaldazoDefaultRow.LeftText2StyleProperty,
                    new Binding("LeftText2Style", converter: FindConverter("StringToStyleConverter")));
                row.SetBinding(JaldazoDefaultRow.LeftTextStyleProperty,
                    new Binding("LeftTextStyle", converter: FindConverter("StringToStyleConverter")));
                row.SetBinding(JaldazoDefaultRow.RightImageProperty,
                    new Binding("RightImageUrl", converter: FindConverter("ImageUrlConverter")));
                // The command is taken from the nearest ancestor whose BindingContext is a
                // CartPageModel. This means the tap reaches the page's model even though the row's
                // own context is the row item.
                row.SetBinding(JaldazoDefaultRow.RightImageClickedCommandProperty,
                    new Binding("RightImageTappedCommand",
                        source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestorBindingContext, typeof(CartPageModel))));
                row.SetBinding(JaldazoDefaultRow.RightTextProperty, new Binding("RightText"));
                row.SetBinding(JaldazoDefaultRow.RightTextStyleProperty,
                    new Binding("RightTextStyle", converter: FindConverter("StringToStyleConverter")));
                row.SetBinding(JaldazoDefaultRow.RowMarginProperty,
                    new Binding("MarginType", converter: FindConverter("MarginTypeToThicknessConverter")));
                row.SetBinding(JaldazoDefaultRow.RowPaddingProperty,
                    new Binding("PaddingType", converter: FindConverter("MarginTypeToThicknessConverter")));
                row.SetBinding(JaldazoDefaultRow.ShowDividerProperty,
                    new Binding("DividerType", converter: FindConverter("dividerConverter")));

                return row;
            }

            /// <summary>
            /// Returns the first match in parentValues order, then falls back to the application
            /// resources. If the key is missing, or its value is not an IValueConverter, the result
            /// is null, and the binding then passes the raw value through.
            /// </summary>
            private IValueConverter FindConverter(string key)
            {
                if (parentValues != null)
                {
                    foreach (object parent in parentValues)
                    {
                        if (parent is VisualElement element
                            && element.Resources != null
                            && element.Resources.TryGetValue(key, out object value))
                        {
                            return value as IValueConverter;
                        }
                    }
                }

                // Unlike the page's FindResource, every step here is null-checked, so a missing
                // application or key yields null rather than an exception.
                if (Application.Current != null
                    && Application.Current.Resources != null
                    && Application.Current.Resources.TryGetValue(key, out object appValue))
                {
                    return appValue as IValueConverter;
                }

                return null;
            }
        }
    }
}
