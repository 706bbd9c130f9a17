/*
 * Reuses the checkout address page model unchanged for the account area, passing the application
 * context straight to its base.
 */
using Jaldazo.Shop.ViewModels;
using Jaldazo.XamarinApp.Core;
using Jaldazo.XamarinApp.Enums;

namespace Jaldazo.XamarinApp.ViewModels
{
    public class AccountMyAddressesPageModel : CheckoutMyAddressesPageModel
    {
        public AccountMyAddressesPageModel(IApplicationContext applicationContext) : base(applicationContext)
        {
        }
    }
}
