/*
 * Loads the login and register page from its XAML on the default header template and pins a close
 * cross as its navigation image.
 */
using Jaldazo.XamarinApp.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Jaldazo.XamarinApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LoginAndRegisterPage : PageBase
    {
        public LoginAndRegisterPage() : base(false, false, false)
        {
            InitializeComponent();
            SetNavigationImage(HeaderBarNavigationType.Cross);
        }
    }
}
