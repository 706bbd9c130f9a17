/*
 * Wires the XAML-compiled order details page to its view models, sets a cross navigation image,
 * and forwards product card and radio row taps to commands on the binding context.
 */
using System;
using Jaldazo.XamarinApp.Core;
using Jaldazo.XamarinApp.Extensions;
using Xamarin.Forms.Xaml;

namespace Jaldazo.XamarinApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AccountOrderDetailsPage : PageBase
    {
        public AccountOrderDetailsPage() : base(false, false, false) 
        {
            InitializeComponent();

            SetNavigationImage(ViewModels.HeaderBarNavigationType.Cross);
        }

        private void JaldazoProductCard_OnMoreInfoTapped(object sender, EventArgs e)
        {
            // For a sender that is not a JaldazoProductCard the as cast gives null, so null is
            // passed as the command parameter.
            var cart = sender as Controls.JaldazoProductCard;
            ((ViewModels.CartPageModel)BindingContext).ProductMoreInfoTappedCommand.ExecuteIfPossible(cart?.BindingContext);
        }

        private void JaldazoRadioRow_OnRadioRowTapped(object sender, EventArgs e)
        {
            ((ViewModels.AccountOrderDetailsPageModel)BindingContext).RadioRowTappedCommand.ExecuteIfPossible(null);
        }
    }
}
