using System;


using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Jaldazo.XamarinApp.Controls;
using Jaldazo.XamarinApp.Extensions;
using Jaldazo.XamarinApp.Localization;
using Jaldazo.XamarinApp.ViewModels;

namespace Jaldazo.XamarinApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CartPage : PageBase
    {
        public CartPage() : base(false, false, false)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Forces the rows container to recompute its children's layout.
        /// </summary>
        public void FixLayoutBug()
        {
            _rows.ForceLayout();
        }

        private void JaldazoProductCard_OnMoreInfoTapped(object sender, EventArgs e)
        {
            // Null when the sender is not a card; the command still receives it.
            object data = (sender as JaldazoProductCard)?.BindingContext;

            ((CartPageModel)BindingContext).ProductMoreInfoTappedCommand.ExecuteIfPossible(data);
        }

        private async void JaldazoCouponsControl_OnCouponFocused(object sender, EventArgs e)
        {
            if (!(sender is JaldazoCouponsControl coupons))
            {
                return;
            }

            // Scrolls so the coupon control's top sits one control-height below the viewport top,
            // keeping it visible above the keyboard. Example: Y 800, Height 120 scrolls to 680. No
            // animation, so the jump lands before focus layout settles.
            await CartScrollView.ScrollToAsync(0, coupons.Y - coupons.Height, false);
        }

        private void JaldazoProductCard_OnDeleteItemTapped(object sender, EventArgs e)
        {
            object data = (sender as JaldazoProductCard)?.BindingContext;

            ((CartPageModel)BindingContext).DeleteItemCommand.ExecuteIfPossible(data);
        }
    }
}
