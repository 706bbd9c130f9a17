/*
 * Amazon Pay checkout page code-behind: loads its compiled XAML layout, then uses a cross as the
 * header's navigation image.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Jaldazo.XamarinApp.ViewModels;

namespace Jaldazo.XamarinApp.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class CheckoutAmazonPayPage : PageBase
	{
		public CheckoutAmazonPayPage() : base(false, false, false)
		{
			InitializeComponent ();
			SetNavigationImage(HeaderBarNavigationType.Cross);
		}
	}
}
