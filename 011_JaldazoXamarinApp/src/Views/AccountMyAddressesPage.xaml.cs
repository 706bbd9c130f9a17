/*
 * Shows the checkout address list page in the account section, as a non-modal page whose header
 * uses the Back navigation type.
 */
using Jaldazo.Shop.ViewModels;
using Jaldazo.XamarinApp.Controls;
using Jaldazo.XamarinApp.Core;
using Jaldazo.XamarinApp.Extensions;
using Jaldazo.XamarinApp.ViewModels;
using Jaldazo.XamarinApp.Utils;
using FreshMvvm;
using System.Diagnostics.CodeAnalysis;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Jaldazo.Utils.Base.Services;

namespace Jaldazo.XamarinApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AccountMyAddressesPage : CheckoutMyAddressesPage
    {
        public AccountMyAddressesPage()
        {
            InitializeComponent();

            // Cleared before the navigation image is set, so the header is configured for a page
            // that is not modal.
            PageIsModal = false;
            SetNavigationImage(HeaderBarNavigationType.Back);
        }
    }
}
