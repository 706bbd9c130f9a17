using System;
using Jaldazo.Shop.ViewModels.ViewModels.Product;
using Jaldazo.Shop.ViewModels.ViewModels.Ui;
using Jaldazo.XamarinApp.Controls;
using Jaldazo.XamarinApp.Core;
using Jaldazo.XamarinApp.Helpers;
using Jaldazo.XamarinApp.ViewModels;
using Jaldazo.XamarinApp.Views.Base;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ActivityIndicator = Jaldazo.XamarinApp.Controls.ActivityIndicator;

namespace Jaldazo.XamarinApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CartPage : PageBase
    {
        public CartPage()
        {
            InitializeComponent();

            // The automation id is set after InitializeComponent, because _page exists only once
            // the XAML has loaded.
            _page.SetAutomationId(nameof(CartPage));
            AddPopUpEvents();
        }

        /// <summary>
        /// Scrolling waits until the page reports busy, runs once, and does not capture the
        /// synchronization context. If the scroll ran at once, the later busy state could undo it.
        /// This behaviour follows from the helper's arguments and is not verified here.
        /// </summary>
        private void JaldazoCouponsControl_OnCouponFocused(object sender, EventArgs e)
        {
            TaskHelper.WhenTrue(this, () => _page.IsBusy, nextEvent: () =>
            {
                CartScrollView.ScrollToElement(_rows);
            }, runOnce: true, useContext: false);
        }

        private DataTemplate CreateProductCardTemplate()
        {
            return new DataTemplate(() =>
            {
                var card = new JaldazoProductCard();
                // Handlers are attached per created card, and each recycled or rebuilt card gets
                // its own subscription.
                card.DeleteItemTapped += JaldazoProductCard_OnDeleteItemTapped;
                // IsPremium is read through the page's binding context because the card's own
                // binding context is the cart item.
                card.SetBinding(JaldazoProductCard.IsPremiumProperty,
                    new Binding("BindingContext.IsPremium", source: _page));
                // The item-tapped command comes from the nearest ancestor whose binding context is
                // a BasePageModel. Taps therefore reach the page's view model instead of the
                // card's own item.
                card.SetBinding(ItemTappedContentView.ItemTappedCommandProperty,
                    new Binding("ItemTappedCommand",
                        source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestorBindingContext, typeof(BasePageModel))));
                card.MoreInfoTapped += JaldazoProductCard_OnMoreInfoTapped;
                return card;
            });
        }

        private DataTemplate CreateIncentivePositionTemplate()
        {
            return new DataTemplate(() => new JaldazoIncentivePosition());
        }

        private DataTemplate CreateFreeSamplesCardTemplate()
        {
            return new DataTemplate(() =>
            {
                var card = new JaldazoFreeSamplesCard();
                // The command is bound through the page rather than the card's item, so removing
                // free samples goes to the page's view model.
                card.SetBinding(JaldazoFreeSamplesCard.FreeSamplesCommandProperty,
                    new Binding("BindingContext.RemoveFreeSamplesTappedCommand", source: _page));
                return card;
            });
        }

        private DataTemplate CreateCouponsControlTemplate()
        {
            return new DataTemplate(() =>
            {
                var coupons = new JaldazoCouponsControl();
                // Each created coupon control subscribes here, so every coupon row can trigger the
                // scroll.
                coupons.CouponFocused += JaldazoCouponsControl_OnCouponFocused;
                coupons.SetBinding(JaldazoCouponsControl.PendingCouponCodeProperty,
                    new Binding("BindingContext.PendingCouponCode", source: _page));
                coupons.SetBinding(JaldazoCouponsControl.RemoveButtonClickCommandProperty,
                    new Binding("BindingContext.RemoveCouponTappedCommand", source: _page));
                coupons.SetBinding(JaldazoCouponsControl.SaveButtonClickCommandProperty,
                    new Binding("BindingContext.AddCouponTappedCommand", source: _page));
                // The row's item itself is passed to the save command as its parameter.
                coupons.SetBinding(JaldazoCouponsControl.SaveButtonClickCommandParameterProperty, new Binding("."));
                return coupons;
            });
        }

        private DataTemplate CreatePlaceholderRowTemplate()
        {
            return new DataTemplate(() =>
            {
                var row = new JaldazoPlaceholderRow();
                row.SetBinding(VisualElement.HeightRequestProperty, new Binding(nameof(PlaceholderRowViewModel.Height)));
                return row;
            });
        }

        private DataTemplate CreateHintRowTemplate()
        {
            return new DataTemplate(() =>
            {
                var row = new JaldazoHintRow();
                row.SetBinding(JaldazoHintRow.HintProperty, new Binding("."));
                return row;
            });
        }
    }
}
