/*
 * Code-behind for a JaldazoPopup page whose XAML layout is compiled at build time.
 */
using Jaldazo.XamarinApp.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Jaldazo.XamarinApp.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ChooseShippingProviderPopupPage : JaldazoPopup
	{
		#region - c'tor -

		public ChooseShippingProviderPopupPage()
		{
			// Builds the controls declared in the XAML, so the popup has its content.
			InitializeComponent();
		}

		#endregion
	}
}
