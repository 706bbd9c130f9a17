/*
 * Xamarin.Forms page code-behind that builds its XAML-compiled layout and then selects the cross
 * navigation image for its header.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace Jaldazo.XamarinApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ServiceRequestConfirmPage : PageBase
    {
        public ServiceRequestConfirmPage()
        {
            InitializeComponent();
            SetNavigationImage(ViewModels.HeaderBarNavigationType.Cross);
        }
    }
}
