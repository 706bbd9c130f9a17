/*
 * Builds a page whose constructor loads its compiled XAML, then sets the header bar's navigation
 * image to the Back type.
 */
using Jaldazo.XamarinApp.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Jaldazo.XamarinApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AccountSettingsPage : PageBase
    {
        public AccountSettingsPage()
            : base(false, false, false)
        {
            InitializeComponent();
            SetNavigationImage(HeaderBarNavigationType.Back);
        }
    }
}
