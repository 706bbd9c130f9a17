using Jaldazo.UtilsStd.Extensions;
using Jaldazo.XamarinApp.Exceptions;
using Jaldazo.XamarinApp.Resources.Localization;
using Jaldazo.Shop.Viewmodels.Controls.Addresses;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Jaldazo.XamarinApp.Views {
	using SBR = UtilsStd.StringBuilderRecycler;
	
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class AddAddressPage : PageBase {
		public AddAddressPage() {
			// Builds the page's controls from the compiled layout; named elements stay null until
			// this call has run.
			this.InitializeComponent();
		}
	}
}
