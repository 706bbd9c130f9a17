/*
 * Code-behind for the splash page that builds its XAML-defined layout when the page is
 * constructed.
 */
using Jaldazo.XamarinApp.ViewModels;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Jaldazo.XamarinApp.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class SplashPage : PageBase
	{
		public SplashPage() : base(true, false, false)
		{
			// Creates the controls declared in the page's XAML, so they exist before anything uses
			// them.
			InitializeComponent();
		}
	}
}
