/*
 * Code-behind for a Xamarin.Forms page that builds its compiled XAML, then picks the cross header
 * navigation type through PageBase.
 */
namespace Jaldazo.XamarinApp.Views
{
    [Xamarin.Forms.Xaml.XamlCompilation(Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
    public partial class Step1PasswordForgottenPage : PageBase
    {
        public Step1PasswordForgottenPage() : base(false, false, false)
        {
            InitializeComponent();
            SetNavigationImage(ViewModels.HeaderBarNavigationType.Cross);
        }
    }
}
