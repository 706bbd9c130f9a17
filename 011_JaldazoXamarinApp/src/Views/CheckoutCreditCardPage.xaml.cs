using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Jaldazo.XamarinApp.Services.Shop;
using Jaldazo.XamarinApp.Controls;
using Jaldazo.XamarinApp.Helpers.DependencyServices;
using Jaldazo.XamarinApp.Models;
using Jaldazo.XamarinApp.Resources;
using Jaldazo.XamarinApp.Views.Shared.Popups;
using Jaldazo.XamarinApp.Resources.Localization;
using Jaldazo.XamarinApp.Messages;
using Jaldazo.XamarinApp.Services.Translations;
using Jaldazo.XamarinApp.ViewModels;
using Jaldazo.XamarinApp.ViewModels.Config;
using Jaldazo.XamarinApp.ViewModels.Localization;
using Jaldazo.XamarinApp.ViewModels.OnlineCart;

using Jaldazo.XamarinApp.ViewModels.Checkout.CreditCard;

namespace Jaldazo.XamarinApp.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class CheckoutCreditcardPage : PageBase
	{
		/// <summary>
		/// Page for entering card number, security code and expiry; the fields and the web view
		/// bind to the binding context, so that context must be set before the page is shown.
		/// </summary>
		public CheckoutCreditcardPage() : base()
		{
			InitializeComponent();

			// A cross replaces the default navigation image, so the header offers closing rather
			// than going back.
			SetNavigationImage(HeaderBarNavigationType.Cross);
		}
	}
}
