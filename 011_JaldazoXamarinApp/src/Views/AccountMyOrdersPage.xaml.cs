/*
 * Code-behind for the orders page: it loads its compiled XAML, shows a back image in the header,
 * and hands taps on order cards to commands on the page's view model, passing the tapped card's
 * own binding context as the command parameter.
 */
using System;
using Jaldazo.XamarinApp.Controls;
using Jaldazo.XamarinApp.Extensions;
using Jaldazo.XamarinApp.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Jaldazo.XamarinApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AccountMyOrdersPage : PageBase
	{
		public AccountMyOrdersPage() : base(false, false, false)
		{
			InitializeComponent();
            SetNavigationImage(HeaderBarNavigationType.Back);
		}

        private void OrderInformationCard_OnShowDetailsTapped(object sender, EventArgs e)
        {
            // A sender that is not an OrderInformationCard gives null here, so the command then
            // receives null as its parameter.
            var orderInformationCard = sender as OrderInformationCard;
            ((AccountMyOrdersPageModel)BindingContext).ShowOrderDetailsCommand.ExecuteIfPossible(orderInformationCard?.BindingContext);
        }

        private void OrderInformationCard_OnTrackingLinkTapped(object sender, EventArgs e)
        {
            var orderInformationCard = sender as OrderInformationCard;
            ((AccountMyOrdersPageModel)BindingContext).TrackingLinkTappedCommand.ExecuteIfPossible(orderInformationCard?.BindingContext);
        }
    }
}
