/*
 * Code-behind for a compiled XAML page: it loads the page's markup, then sets a back-navigation
 * image in the header bar.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Jaldazo.XamarinApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AccountChangePasswordPage : PageBase
    {
        public AccountChangePasswordPage() : base(false, false, false)
        {
            InitializeComponent();
            this.SetNavigationImage(ViewModels.HeaderBarNavigationType.Back);
        }
    }
}
