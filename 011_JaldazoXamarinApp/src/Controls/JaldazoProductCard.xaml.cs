/*
 * Shows a product card with bindable true/false flags that a host can set, and re-raises two user
 * actions, more info and delete, as events on the card. Tapping the amount area opens an
 * AmountPopup for the tapped order-position row, but only while CanChangeAmount is true. The
 * constructor must call InitializeComponent before tinting DeleteIcon, because that call assigns
 * the DeleteIcon field.
 */
using Jaldazo.Shop.ViewModels;
using Jaldazo.XamarinApp.Effects;
using Jaldazo.XamarinApp.Views;
using Rg.Plugins.Popup.Services;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Jaldazo.XamarinApp.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class JaldazoProductCard : ItemTappedContentView
    {
        /// <summary>
        /// Defaults to true, so changing the amount is on unless a host turns it off. OneWay means
        /// the card never writes this value back to its source.
        /// </summary>
        public static readonly BindableProperty CanChangeAmountProperty = BindableProperty.Create(nameof(CanChangeAmount), typeof(bool), typeof(bool), true, BindingMode.OneWay);
        public bool CanChangeAmount
        {
            get => (bool)GetValue(CanChangeAmountProperty);
            set => SetValue(CanChangeAmountProperty, value);
        }

        /// <summary>
        /// Defaults to false. TwoWay lets a change made on the card flow back to a bound source.
        /// The display flags that follow use the same default and the same mode.
        /// </summary>
        public static readonly BindableProperty ShowDiscountProperty = BindableProperty.Create(nameof(ShowDiscount), typeof(bool), typeof(bool), default(bool), BindingMode.TwoWay);
        public bool ShowDiscount
        {
            get => (bool)GetValue(ShowDiscountProperty);
            set => SetValue(ShowDiscountProperty, value);
        }

        public static readonly BindableProperty ShowVariationProperty = BindableProperty.Create(nameof(ShowVariation), typeof(bool), typeof(bool), default(bool), BindingMode.TwoWay);
        public bool ShowVariation
        {
            get => (bool)GetValue(ShowVariationProperty);
            set => SetValue(ShowVariationProperty, value);
        }

        public static readonly BindableProperty GiftWrapAvailableProperty = BindableProperty.Create(nameof(GiftWrapAvailable), typeof(bool), typeof(bool), default(bool), BindingMode.TwoWay);
        public bool GiftWrapAvailable
        {
            get => (bool)GetValue(GiftWrapAvailableProperty);
            set => SetValue(GiftWrapAvailableProperty, value);
        }

        public static readonly BindableProperty ShowSinglePriceProperty = BindableProperty.Create(nameof(ShowSinglePrice), typeof(bool), typeof(bool), default(bool), BindingMode.TwoWay);
        public bool ShowSinglePrice
        {
            get => (bool)GetValue(ShowSinglePriceProperty);
            set => SetValue(ShowSinglePriceProperty, value);
        }

        public static readonly BindableProperty ShowRecommendRetailPriceProperty = BindableProperty.Create(nameof(ShowRecommendRetailPrice), typeof(bool), typeof(bool), default(bool), BindingMode.TwoWay);
        public bool ShowRecommendRetailPrice
        {
            get => (bool)GetValue(ShowRecommendRetailPriceProperty);
            set => SetValue(ShowRecommendRetailPriceProperty, value);
        }

        public static readonly BindableProperty ShowPricePer100Property = BindableProperty.Create(nameof(ShowPricePer100), typeof(bool), typeof(bool), default(bool), BindingMode.TwoWay);
        public bool ShowPricePer100
        {
            get => (bool)GetValue(ShowPricePer100Property);
            set => SetValue(ShowPricePer100Property, value);
        }

        public static readonly BindableProperty IsPremiumProperty = BindableProperty.Create(nameof(IsPremium), typeof(bool), typeof(bool), default(bool), BindingMode.TwoWay);
        public bool IsPremium
        {
            get => (bool)GetValue(IsPremiumProperty);
            set => SetValue(IsPremiumProperty, value);
        }

        /// <summary>
        /// Raised with the card as sender, so subscribers get the card rather than the inner
        /// element that was tapped.
        /// </summary>
        public event EventHandler<EventArgs> MoreInfoTapped;

        void MoreInfoCommandTapped(object sender, EventArgs e)
        {
            MoreInfoTapped?.Invoke(this, e);
        }

        public JaldazoProductCard()
        {
            InitializeComponent();
            // Tints the delete icon white. This works only after InitializeComponent has run.
            TintImageEffect.SetTintColor(DeleteIcon, Color.White);
        }

        private async void OnComboTapped(object sender, EventArgs e)
        {
            // Both checks must pass: the sender must be a ContentView whose BindingContext is an
            // ApiOrderPositionRowViewModel, and CanChangeAmount must be true. A null sender or any
            // other context type does nothing.
            if ((sender as ContentView)?.BindingContext is ApiOrderPositionRowViewModel iBindingContext && CanChangeAmount)
            {
                // Hands that row's view model to the popup so it edits this row. The true argument
                // asks for an animated push.
                await PopupNavigation.Instance.PushAsync(new AmountPopup(iBindingContext), true);
            }
        }

        public event EventHandler<EventArgs> DeleteItemTapped;

        /// <summary>
        /// Forwards like MoreInfoCommandTapped: the card replaces the sender, the original args
        /// pass through, and nothing happens if no one has subscribed.
        /// </summary>
        void SwipeDelete_Invoked(object sender, EventArgs e)
        {
            DeleteItemTapped?.Invoke(this, e);
        }
    }
}
