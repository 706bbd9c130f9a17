/*
 * Code-behind for a compiled XAML page built on PageBase that loads its markup and sets a Cross
 * header-bar navigation image.
 */
using Jaldazo.XamarinApp.ViewModels;
using Jaldazo.XamarinApp.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Jaldazo.XamarinApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AccountHelpFaqPage : PageBase
    {
        public AccountHelpFaqPage() : base(false, false, false)
        {
            InitializeComponent();
            SetNavigationImage(HeaderBarNavigationType.Cross);
        }
    }
}
