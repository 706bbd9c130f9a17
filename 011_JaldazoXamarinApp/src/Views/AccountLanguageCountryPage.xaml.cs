/*
 * Code-behind that loads the page's compiled XAML and then sets the header navigation image to a
 * cross.
 */
using Jaldazo.XamarinApp.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Jaldazo.XamarinApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AccountLanguageCountryPage : PageBase
	{
		public AccountLanguageCountryPage() : base(false, false, false)
		{
			InitializeComponent();
            SetNavigationImage(HeaderBarNavigationType.Cross);
		}
	}
}
