/*
 * Code-behind for a compiled XAML page built on PageBase; unlike the help page, its header
 * navigation image is the Back type.
 */
using Jaldazo.XamarinApp.ViewModels;
using Xamarin.Forms.Xaml;

namespace Jaldazo.XamarinApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DeleteAccountPage : PageBase
    {
        public DeleteAccountPage() : base(false, false, false)
        {
            InitializeComponent();
            SetNavigationImage(HeaderBarNavigationType.Back);
        }
    }
}
