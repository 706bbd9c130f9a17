/*
 * Code-behind for a compiled XAML page that loads its layout, then sets the header bar's
 * navigation image to the back style.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Jaldazo.XamarinApp.ViewModels;

namespace Jaldazo.XamarinApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AccountAboutPage : PageBase
    {
        public AccountAboutPage() : base(false, false, false)
        {
            InitializeComponent();

            SetNavigationImage(HeaderBarNavigationType.Back);
        }
    }
}
