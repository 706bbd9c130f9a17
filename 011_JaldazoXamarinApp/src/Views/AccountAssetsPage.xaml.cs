/*
 * Builds the page from compiled XAML, passes three false flags to PageBase, then sets the
 * navigation image to the Back header bar type.
 */
using Jaldazo.XamarinApp.Controls;
using Jaldazo.XamarinApp.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Jaldazo.XamarinApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AccountAssetsPage : PageBase
    {
        public AccountAssetsPage() : base(false, false, false)
        {
            InitializeComponent();

            SetNavigationImage(HeaderBarNavigationType.Back);
        }
    }

}
