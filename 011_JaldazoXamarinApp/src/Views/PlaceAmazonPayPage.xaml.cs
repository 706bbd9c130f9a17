/*
 * Code-behind of the PlaceAmazonPayPage view: loads its compiled XAML layout, then sets a cross as
 * the header's navigation image.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Jaldazo.XamarinApp.ViewModels;

namespace Jaldazo.XamarinApp.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class PlaceAmazonPayPage : PageBase
	{
		public PlaceAmazonPayPage() : base(false, false, false)
		{
			InitializeComponent ();
			SetNavigationImage(HeaderBarNavigationType.Cross);
		}
	}
}
