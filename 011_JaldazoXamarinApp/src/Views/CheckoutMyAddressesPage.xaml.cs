/*
 * Page code-behind that forwards a tapped "more" action from an address control to the page
 * model's command, passing along the address item bound to that control.
 */
using System;
using Jaldazo.XamarinApp.Controls;
using Jaldazo.XamarinApp.Extensions;
using Jaldazo.XamarinApp.ViewModels;
using Xamarin.Forms.Xaml;

namespace Jaldazo.XamarinApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CheckoutMyAddressesPage : PageBase
    {
        public CheckoutMyAddressesPage() : base(false, false, false)
        {
            InitializeComponent();
        }

        public void JaldazoAddressControl_OnMoreTapped(
            object sender,
            EventArgs e)
        {
            // If the sender is not a JaldazoAddressControl, this is null, so the command gets null
            // instead of an address item.
            var senderControl = sender as JaldazoAddressControl;

            ((CheckoutMyAddressesPageModel)BindingContext)
                .MoreActionsCommand
                .ExecuteIfPossible(senderControl?.BindingContext);
        }
    }
}
