/*
 * Gift card page code-behind: loads its compiled XAML layout, then shows a cross as the header's
 * navigation image.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Jaldazo.Shop.ViewModels;
using Jaldazo.XamarinApp.Services;
using Jaldazo.XamarinApp.Controls;
using Jaldazo.UtilsStd;
using Plugin.StoreReview;
using Jaldazo.XamarinApp.ViewModels;

namespace Jaldazo.XamarinApp.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class AddGiftCardPage : PageBase
	{
		public AddGiftCardPage() : base(false, false, false)
		{
			// Builds the controls declared in this page's XAML, compiled at build time per the
			// class attribute.
			InitializeComponent ();
			SetNavigationImage(HeaderBarNavigationType.Cross);
		}
	}
}
