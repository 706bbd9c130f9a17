/*
 * Code-behind for a XAML page, built on PageBase, that loads its compiled layout when constructed.
 */
using Jaldazo.XamarinApp.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Jaldazo.XamarinApp.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ChooseCountryPage : PageBase
	{
		public ChooseCountryPage() : base(false, false, false)
		{
			// Builds the controls declared in the page's XAML.
			InitializeComponent();
		}
	}
}
