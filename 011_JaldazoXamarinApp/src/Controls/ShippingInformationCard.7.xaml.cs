using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Jaldazo.XamarinApp.Controls
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ShippingInformationCard : ContentView
	{
		/// <summary>
		/// Builds the card's controls from its compiled markup; call before accessing named
		/// elements.
		/// </summary>
		public ShippingInformationCard()
		{
			InitializeComponent();
		}
	}
}
