/*
 * Page code-behind that loads its XAML-compiled layout, then sets the header bar's navigation
 * image to the cross type.
 */
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Jaldazo.XamarinApp.Controls;
using Jaldazo.XamarinApp.Models;
using Jaldazo.XamarinApp.Resources;
using Jaldazo.XamarinApp.ViewModels;


namespace Jaldazo.XamarinApp.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class CheckoutCreditcardPage : PageBase
	{
		public CheckoutCreditcardPage() : base()
		{
			InitializeComponent();

			// Called after InitializeComponent, once the page's layout has been loaded.
			SetNavigationImage(HeaderBarNavigationType.Cross);
		}
	}
}
