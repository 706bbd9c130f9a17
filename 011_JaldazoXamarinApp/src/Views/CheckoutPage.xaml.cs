using Jaldazo.XamarinApp.Extensions;
using Jaldazo.XamarinApp.ViewModels;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Jaldazo.XamarinApp.Views
{
    public partial class CheckoutPage : PageBase
    {
        public CheckoutPage() : base(false, false, false)
        {
            InitializeComponent();
            SetNavigationImage(HeaderBarNavigationType.Cross);
        }

        /// <summary>
        /// Handler for a card's more-info tap. It assumes the page's BindingContext is a
        /// CartPageModel; any other context makes the cast throw.
        /// </summary>
        private void JaldazoProductCard_OnMoreInfoTapped(object sender, EventArgs e)
        {
            // If the sender is not a product card, this is null and the command receives a null
            // parameter instead of throwing.
            var productCard = sender as Controls.JaldazoProductCard;

            ((CartPageModel)BindingContext).ProductMoreInfoTappedCommand.ExecuteIfPossible(productCard?.BindingContext);
        }
    }
}
