/*
 * Defines a XAML-compiled page that loads its declared components and then sets its header bar's
 * navigation image to the back type.
 */
using Jaldazo.Shop.ViewModels;
using Jaldazo.XamarinApp.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Jaldazo.XamarinApp.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class AccountPersonalDataPage : PageBase
	{
		#region Constructors

		public AccountPersonalDataPage() : base(false,
		                                        false,
		                                        false)
		{
			// Initialize UI components
			this.InitializeComponent();

			// Called after InitializeComponent, so the page's XAML components are already loaded
			// when the back navigation image is set.
			this.SetNavigationImage(HeaderBarNavigationType.Back);
		}
		#endregion
	}
}
