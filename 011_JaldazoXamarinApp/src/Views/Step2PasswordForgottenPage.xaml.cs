/*
 * Builds a page on the shared PageBase with three false base options, loading its compiled XAML
 * and setting the header navigation image type to None.
 */
using Jaldazo.XamarinApp.Account;
using Jaldazo.XamarinApp.Enums;
using Jaldazo.XamarinApp.ViewModels;
using Xamarin.Forms.Xaml;

namespace Jaldazo.XamarinApp.Views
{
    [XamlCompilation (XamlCompilationOptions.Compile)]
    public partial class Step2PasswordForgottenPage : PageBase
    {
        public Step2PasswordForgottenPage() : base(false, false, false)
        {
            // Builds the controls declared in this page's XAML, which is compiled at build time.
            InitializeComponent();
            SetNavigationImage(HeaderBarNavigationType.None);
        }
    }
}
