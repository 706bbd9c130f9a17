/*
 * Code-behind for a compiled XAML page that loads its layout, then sets its header bar navigation
 * image to a cross.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Jaldazo.XamarinApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CheckYourMailAccountPage : PageBase
    {
        public CheckYourMailAccountPage() : base(false, false, false)
        {
            InitializeComponent();

            SetNavigationImage(ViewModels.HeaderBarNavigationType.Cross);
        }
    }
}
