/*
 * Builds the checkout page's whole view tree in code rather than from markup. Row templates and a
 * template selector are put into the page's resources first, because the selector reads them back
 * through GetStaticResource, which checks page resources before application resources. The content
 * stack then holds the steps control, the delivery, payment, voucher and billing sections, a list
 * bound to Rows, the buy button, the agreement text and a back button, all wrapped in a
 * ScrollView. Each MustSet flag shows either an "add" grid with its divider or the filled address
 * row, never both.
 */
using Jaldazo.XamarinApp.Controls;
using Jaldazo.XamarinApp.Converters;
using Jaldazo.XamarinApp.Core;
using Jaldazo.XamarinApp.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Jaldazo.XamarinApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CheckoutPage : PageBase
    {
        /// <summary>
        /// Holds the page itself so views made from templates can bind through "BindingContext.…"
        /// to the page's binding context, since their own context is the row item.
        /// </summary>
        private CheckoutPage _page;
        /// <summary>
        /// Rows layout created in InitializeComponent, whose children come from the bound Rows
        /// collection via the template selector.
        /// </summary>
        private JaldazoStackLayout _rows;

        /// <summary>
        /// Content has a horizontal padding of 16, so children with margin -16 on a side reach the
        /// screen edge on that side, and -24 on the right extends 8 past it.
        /// </summary>
        private void InitializeComponent()
        {
            _page = this;
            SetBinding(TitleProperty, Translation("Checkout_Title"));
            BackgroundColor = (Color)GetStaticResource("ColorBeige");

            var trueToImageConverter = new TrueToConverterParameterConverter();
            Resources.Add("TrueToImageConverter", trueToImageConverter);
            Resources.Add("ApiOrderPositionRowViewModelTemplate", new DataTemplate(LoadApiOrderPositionRowViewModelTemplate));
            Resources.Add("ApiIncentiveRowViewModelTemplate", new DataTemplate(LoadApiIncentiveRowViewModelTemplate));
            Resources.Add("ApiSampleRowViewModelTemplate", new DataTemplate(LoadApiSampleRowViewModelTemplate));
            Resources.Add("ApiCouponInputRowViewModelTemplate", new DataTemplate(LoadApiCouponInputRowViewModelTemplate));
            Resources.Add("ApiHintRowViewModelTemplate", new DataTemplate(LoadApiHintRowViewModelTemplate));

            var rowTemplateSelector = new RowViewModelTemplateSelector
            {
                ApiCouponInputRowViewModelTemplate = (DataTemplate)GetStaticResource("ApiCouponInputRowViewModelTemplate"),
                ApiHintRowViewModelTemplate = (DataTemplate)GetStaticResource("ApiHintRowViewModelTemplate"),
                ApiIncentiveRowViewModelTemplate = (DataTemplate)GetStaticResource("ApiIncentiveRowViewModelTemplate"),
                ApiOrderPositionRowViewModelTemplate = (DataTemplate)GetStaticResource("ApiOrderPositionRowViewModelTemplate"),
                ApiSampleRowViewModelTemplate = (DataTemplate)GetStaticResource("ApiSampleRowViewModelTemplate"),
                DefaultRowViewModelTemplate = (DataTemplate)GetStaticResource("defaultRowViewModelTemplate")
            };
            Resources.Add("RowViewModelTemplateSelector", rowTemplateSelector);

            var content = new JaldazoStackLayout();
            content.SetValue(Xamarin.Forms.Layout.PaddingProperty, new Thickness(16, 0, 16, 0));
            content.BackgroundColor = (Color)GetStaticResource("ColorBeige");

            var steps = new JaldazoStepsControl();
            steps.SetValue(View.MarginProperty, new Thickness(-16, 0, -16, 0));
            steps.SetValue(Xamarin.Forms.Layout.PaddingProperty, new Thickness(0, 0, 0, 24));
            steps.BackgroundColor = (Color)GetStaticResource("ColorBeige");
            content.Children.Add(steps);

            var deliveryHeadline = new JaldazoHeadlineRow();
            deliveryHeadline.SetValue(View.MarginProperty, new Thickness(-16, 0, -16, 0));
            deliveryHeadline.SetBinding(JaldazoHeadlineRow.LeftTextProperty, Translation("Checkout_Delivery"));
            content.Children.Add(deliveryHeadline);

            content.Children.Add(CreateAddGrid("MustSetShippingAddress", "SetShippingAddressCommand", "Checkout_Address"));
            content.Children.Add(CreateDivider("MustSetShippingAddress"));

            content.Children.Add(CreateAddGrid("MustSetShippingShippingProvider", "AddShippingProviderCommand", "Checkout_Shipping"));
            var shippingProviderDivider = CreateDivider("MustSetShippingShippingProvider");
            shippingProviderDivider.SetValue(Xamarin.Forms.Layout.PaddingProperty, new Thickness(0, 0, 0, 16));
            content.Children.Add(shippingProviderDivider);

            content.Children.Add(CreateAddressRow("MustSetShippingAddress", "Checkout_Address", "ShippingAddress", trueToImageConverter));

            var shippingProviderRow = new JaldazoDefaultRow();
            shippingProviderRow.SetValue(View.MarginProperty, new Thickness(-16, 0, -24, 16));
            shippingProviderRow.SetBinding(VisualElement.IsVisibleProperty, new Binding("MustSetShippingShippingProvider", converter: (IValueConverter)GetStaticResource("inverseBooleanConverter")));
            shippingProviderRow.SetBinding(JaldazoDefaultRow.LeftImageProperty, new Binding("SelectedShippingProvider.ShippingProviderType", converter: (IValueConverter)GetStaticResource("ShippingProviderTypeImageConverter")));
            shippingProviderRow.SetBinding(JaldazoDefaultRow.LeftTextProperty, new Binding("SelectedShippingProvider.NameOnCheckout"));
            shippingProviderRow.LeftTextStyle = (Style)GetStaticResource("Netto18LeftRegularBlack");
            shippingProviderRow.SetBinding(JaldazoDefaultRow.RightImageProperty, new Binding("IsEditable", converter: trueToImageConverter, converterParameter: "more"));
            shippingProviderRow.SetValue(JaldazoDefaultRow.ShowDividerProperty, false);
            shippingProviderRow.SetBinding(JaldazoDefaultRow.TappedCommandProperty, PageModelCommand("EditSelectedShippingProviderCommand"));
            content.Children.Add(shippingProviderRow);

            var paymentHeadline = new JaldazoHeadlineRow();
            paymentHeadline.SetValue(View.MarginProperty, new Thickness(-16, 0, -16, 0));
            paymentHeadline.SetBinding(JaldazoHeadlineRow.LeftTextProperty, Translation("Checkout_Payment"));
            content.Children.Add(paymentHeadline);

            var addPaymentMethodRow = new JaldazoDefaultRow();
            addPaymentMethodRow.SetValue(View.MarginProperty, new Thickness(-16, 0, -24, 0));
            addPaymentMethodRow.SetValue(JaldazoDefaultRow.DividerMarginProperty, new Thickness(-16, 0, -16, 0));
            addPaymentMethodRow.SetBinding(VisualElement.IsVisibleProperty, new Binding("SelectedPaymentMethod", converter: (IValueConverter)GetStaticResource("NullToTrueConverter")));
            addPaymentMethodRow.SetBinding(JaldazoDefaultRow.LeftTextProperty, Translation("Checkout_Method"));
            addPaymentMethodRow.LeftTextStyle = (Style)GetStaticResource("Netto18LeftRegularBlack");
            addPaymentMethodRow.SetBinding(JaldazoDefaultRow.RightImageProperty, new Binding("IsEditable", converter: trueToImageConverter, converterParameter: "add_pink"));
            addPaymentMethodRow.SetBinding(JaldazoDefaultRow.TappedCommandProperty, PageModelCommand("AddPaymentMethodCommand"));
            content.Children.Add(addPaymentMethodRow);

            var paymentMethodRow = new JaldazoDefaultRow();
            paymentMethodRow.SetValue(View.MarginProperty, new Thickness(-16, 0, -24, 0));
            paymentMethodRow.SetValue(JaldazoDefaultRow.DividerMarginProperty, new Thickness(-16, 0, -16, 0));
            paymentMethodRow.SetBinding(VisualElement.IsVisibleProperty, new Binding("SelectedPaymentMethod", converter: (IValueConverter)GetStaticResource("NullToBoolConverter")));
            paymentMethodRow.SetBinding(JaldazoDefaultRow.LeftImageProperty, new Binding("SelectedPaymentMethod", converter: (IValueConverter)GetStaticResource("PaymentMethodToImageConverter")));
            paymentMethodRow.SetBinding(JaldazoDefaultRow.LeftTextProperty, new Binding("SelectedPaymentMethod.Name"));
            paymentMethodRow.LeftTextStyle = (Style)GetStaticResource("Netto18LeftRegularBlack");
            paymentMethodRow.SetBinding(JaldazoDefaultRow.RightImageProperty, new Binding("IsEditable", converter: trueToImageConverter, converterParameter: "arrow_right"));
            paymentMethodRow.SetBinding(JaldazoDefaultRow.TappedCommandProperty, PageModelCommand("AddPaymentMethodCommand"));
            content.Children.Add(paymentMethodRow);

            var voucherRow = new JaldazoDefaultRow();
            voucherRow.SetValue(View.MarginProperty, new Thickness(-16, 0, -24, 0));
            voucherRow.SetValue(JaldazoDefaultRow.DividerMarginProperty, new Thickness(-16, 0, -16, 0));
            voucherRow.SetValue(JaldazoDefaultRow.LeftImageProperty, "giftcard");
            voucherRow.SetBinding(JaldazoDefaultRow.LeftTextProperty, Translation("Checkout_Voucher"));
            voucherRow.LeftTextStyle = (Style)GetStaticResource("Netto18LeftRegularBlack");
            voucherRow.SetBinding(JaldazoDefaultRow.RightImageProperty, new Binding("IsEditable", converter: trueToImageConverter, converterParameter: "add"));
            voucherRow.SetValue(JaldazoDefaultRow.ShowDividerProperty, true);
            voucherRow.SetBinding(JaldazoDefaultRow.TappedCommandProperty, PageModelCommand("AddGiftcardCommand"));
            content.Children.Add(voucherRow);

            content.Children.Add(CreateAddGrid("MustSetBillingAddress", "SetBillingAddressCommand", "Checkout_Billing"));
            content.Children.Add(CreateDivider("MustSetBillingAddress"));

            content.Children.Add(CreateAddressRow("MustSetBillingAddress", "AccountOrderDetails_Billing", "BillingAddress", trueToImageConverter));

            var rows = new JaldazoStackLayout();
            rows.StyleId = "_rows";
            rows.SetValue(View.MarginProperty, new Thickness(-16, 0, -24, 0));
            rows.SetValue(BindableLayout.ItemTemplateSelectorProperty, GetStaticResource("RowViewModelTemplateSelector"));
            rows.SetBinding(BindableLayout.ItemsSourceProperty, new Binding("Rows"));
            _rows = rows;
            content.Children.Add(rows);

            var buyContainer = new JaldazoStackLayout();
            buyContainer.SetValue(View.MarginProperty, new Thickness(-16, 0, -16, 0));
            buyContainer.SetValue(Xamarin.Forms.Layout.PaddingProperty, new Thickness(0, 0, 0, 24));
            buyContainer.BackgroundColor = (Color)GetStaticResource("ColorWhite");

            var buyButton = new JaldazoButtonWithBusyIndicator();
            buyButton.SetValue(View.MarginProperty, new Thickness(16, 16, 16, 0));
            buyButton.SetBinding(JaldazoButtonWithBusyIndicator.ButtonCommandProperty, new Binding("BuyCommand"));
            buyButton.ButtonStyle = (Style)GetStaticResource("ButtonXLGradient");
            buyButton.SetBinding(JaldazoButtonWithBusyIndicator.IsBusyProperty, new Binding("BuyCommand.IsExecuting"));
            buyButton.SetValue(JaldazoButtonWithBusyIndicator.LoadingImageProperty, "loading_button_pink.gif");
            buyButton.SetBinding(JaldazoButtonWithBusyIndicator.TextProperty, new Binding("SetBuyButtonText"));
            buyContainer.Children.Add(buyButton);
            content.Children.Add(buyContainer);

            var agreeLabel = new HyperlinkLabel();
            agreeLabel.SetValue(View.MarginProperty, new Thickness(0, 16, 0, 40));
            agreeLabel.SetValue(Label.FontFamilyProperty, "NettoPro");
            agreeLabel.SetValue(Label.FontSizeProperty, 12d);
            agreeLabel.SetValue(Label.LineHeightProperty, 1.33);
            agreeLabel.SetBinding(HyperlinkLabel.RawTextProperty, Translation("Checkout_Agree"));
            agreeLabel.TextColor = (Color)GetStaticResource("ColorBlack");
            content.Children.Add(agreeLabel);

            var backButton = new JaldazoButton();
            backButton.SetValue(View.MarginProperty, new Thickness(0, 0, 0, 32));
            backButton.SetBinding(Button.CommandProperty, new Binding("BackToBasketCommand"));
            backButton.Style = (Style)GetStaticResource("ButtonLWithBorder");
            backButton.SetBinding(Button.TextProperty, Translation("Checkout_Return"));
            content.Children.Add(backButton);

            Content = new ScrollView { Content = content };
        }

        // Contents of the row templates registered in InitializeComponent; each builds the same
        // view as the matching row delegate in OnBindingContextChanged.
        private object LoadApiOrderPositionRowViewModelTemplate()
        {
            // Each call makes a new card with its own subscription, so every order-position row
            // gets the MoreInfoTapped handler.
            var productCard = new JaldazoProductCard { Margin = new Thickness(-16, 0, -16, 0) };
            productCard.MoreInfoTapped += JaldazoProductCard_OnMoreInfoTapped;
            return productCard;
        }

        private object LoadApiIncentiveRowViewModelTemplate() => new JaldazoIncentivePosition();

        private object LoadApiSampleRowViewModelTemplate()
        {
            var freeSamplesCard = new JaldazoFreeSamplesCard();
            // The source is the page, so the command comes from the page model rather than from
            // the sample row item.
            freeSamplesCard.SetBinding(JaldazoFreeSamplesCard.FreeSamplesCommandProperty, new Binding("BindingContext.RemoveFreeSamplesTappedCommand", source: _page));
            return freeSamplesCard;
        }

        private object LoadApiCouponInputRowViewModelTemplate()
        {
            var couponsCell = new JaldazoCouponsControl { Margin = new Thickness(0, 0, 8, 16), ShowHint = false };
            couponsCell.SetBinding(JaldazoCouponsControl.PendingCouponCodeProperty, new Binding("BindingContext.PendingCouponCode", source: _page));
            couponsCell.SetBinding(JaldazoCouponsControl.RemoveButtonClickCommandProperty, new Binding("BindingContext.RemoveCouponTappedCommand", source: _page));
            couponsCell.SetBinding(JaldazoCouponsControl.SaveButtonClickCommandProperty, new Binding("BindingContext.AddCouponTappedCommand", source: _page));
            // "." passes the row item itself as the parameter of the add-coupon command.
            couponsCell.SetBinding(JaldazoCouponsControl.SaveButtonClickCommandParameterProperty, new Binding("."));
            return couponsCell;
        }

        private object LoadApiHintRowViewModelTemplate()
        {
            var hintRow = new JaldazoHintRow();
            // The hint row receives the whole row item, not one of its properties.
            hintRow.SetBinding(JaldazoHintRow.HintProperty, new Binding("."));
            return hintRow;
        }

        /// <summary>
        /// The whole 56-high grid is tappable. The label fills the star column, and the add_pink
        /// image sits in the auto column at the right.
        /// </summary>
        private JaldazoGrid CreateAddGrid(string visibilityPath, string commandPath, string translationKey)
        {
            var grid = new JaldazoGrid();
            grid.SetValue(View.MarginProperty, new Thickness(-16, 0, -16, 0));
            grid.SetValue(Xamarin.Forms.Layout.PaddingProperty, new Thickness(16, 0, 16, 0));
            grid.BackgroundColor = (Color)GetStaticResource("ColorWhite");
            grid.SetValue(Grid.ColumnDefinitionsProperty, new ColumnDefinitionCollection
            {
                new ColumnDefinition { Width = GridLength.Star },
                new ColumnDefinition { Width = GridLength.Auto }
            });
            grid.SetValue(VisualElement.HeightRequestProperty, 56d);
            // The visibility is bound to the flag with no converter, so the grid shows while the
            // flag is true, the inverse of CreateAddressRow.
            grid.SetBinding(VisualElement.IsVisibleProperty, new Binding(visibilityPath));

            var tap = new TapGestureRecognizer();
            tap.SetBinding(TapGestureRecognizer.CommandProperty, PageModelCommand(commandPath));
            tap.NumberOfTapsRequired = 1;
            grid.GestureRecognizers.Add(tap);

            var label = new Label { Style = (Style)GetStaticResource("Netto18LeftRegularBlack") };
            label.SetBinding(Label.TextProperty, Translation(translationKey));
            grid.Children.Add(label);

            var image = new Image
            {
                HorizontalOptions = LayoutOptions.End,
                Source = "add_pink",
                VerticalOptions = LayoutOptions.Center
            };
            Grid.SetColumn(image, 1);
            grid.Children.Add(image);

            return grid;
        }

        private JaldazoDivider CreateDivider(string visibilityPath)
        {
            var divider = new JaldazoDivider();
            divider.SetValue(View.MarginProperty, new Thickness(-16, 0, -16, 0));
            // The divider uses the same flag as its add grid, so the two appear and disappear
            // together.
            divider.SetBinding(VisualElement.IsVisibleProperty, new Binding(visibilityPath));
            return divider;
        }

        private JaldazoDefaultRow CreateAddressRow(string mustSetPath, string titleKey, string addressPath, IValueConverter trueToImageConverter)
        {
            var row = new JaldazoDefaultRow();
            row.SetValue(View.MarginProperty, new Thickness(-16, 0, -16, 0));
            row.SetValue(Xamarin.Forms.Layout.PaddingProperty, new Thickness(8, 16, 8, 32));
            row.SetValue(JaldazoDefaultRow.DividerMarginProperty, new Thickness(-16, 16, -16, 0));
            // The row is visible only once the flag is false, through inverseBooleanConverter. The
            // title label above the bound address text is built below as the row's left content.
            row.SetBinding(VisualElement.IsVisibleProperty, new Binding(mustSetPath, converter: (IValueConverter)GetStaticResource("inverseBooleanConverter")));
            row.SetBinding(JaldazoDefaultRow.RightImageProperty, new Binding("IsEditable", converter: trueToImageConverter, converterParameter: "arrow_right"));
            row.SetValue(JaldazoDefaultRow.ShowDividerProperty, true);
            row.SetBinding(JaldazoDefaultRow.TappedCommandProperty, PageModelCommand("EditMyAddressesCommand"));

            var leftContent = new JaldazoStackLayout();

            var titleLabel = new Label { Style = (Style)GetStaticResource("Netto16LeftBoldBlack") };
            titleLabel.SetValue(View.MarginProperty, new Thickness(0, 0, 0, 8));
            titleLabel.SetBinding(Label.TextProperty, Translation(titleKey));
            leftContent.Children.Add(titleLabel);

            var addressLabel = new Label { Style = (Style)GetStaticResource("Netto16LeftRegularBlack") };
            addressLabel.SetBinding(Label.TextProperty, new Binding(addressPath));
            leftContent.Children.Add(addressLabel);

            row.SetValue(JaldazoDefaultRow.LeftContentProperty, leftContent);
            return row;
        }

        private static Binding Translation(string key)
        {
            // The key is inserted verbatim into an indexer path, e.g. "Checkout_Title" becomes
            // Translations[Checkout_Title] on App.LanguageService.
            return new Binding("Translations[" + key + "]", source: App.LanguageService);
        }

        private static Binding PageModelCommand(string commandPath)
        {
            // The binding walks up the ancestors to the first binding context of type
            // CheckoutPageModel. This lets rows inside the templated list still reach the page
            // model's commands.
            return new Binding(commandPath, source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestorBindingContext, typeof(CheckoutPageModel)));
        }

        private object GetStaticResource(string key)
        {
            // Page resources win, which is how the templates added in InitializeComponent are
            // found. Other keys, such as defaultRowViewModelTemplate, fall back to the application
            // dictionary.
            if (Resources != null && Resources.TryGetValue(key, out var value))
            {
                return value;
            }

            return Application.Current.Resources[key];
        }
    }
}
