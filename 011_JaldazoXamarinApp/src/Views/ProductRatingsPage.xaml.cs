/*
 * Builds a XAML-compiled page whose constructor loads its markup and then sets a cross as the
 * header bar's navigation image.
 */
using Jaldazo.XamarinApp.Controls;
using Jaldazo.XamarinApp.Services;
using Jaldazo.XamarinApp.ViewModels;
using FormsControls.Base;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Jaldazo.XamarinApp.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ProductRatingsPage : PageBase
	{
		public ProductRatingsPage () : base (false, false, false)
		{
            // Loads the compiled XAML markup, which creates the page's declared controls.
            this.InitializeComponent ();

            this.SetNavigationImage(HeaderBarNavigationType.Cross);
		}
    }
}
