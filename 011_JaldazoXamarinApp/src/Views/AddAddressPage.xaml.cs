using Jaldazo.XamarinApp.Utils;
using Jaldazo.XamarinApp.ViewModels;
using Jaldazo.XamarinApp.ViewModels.AddressVM;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Jaldazo.XamarinApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AddAddressPage : PageBase
    {
        public AddAddressPage() : base(false, false, false)
        {
            InitializeComponent();
            // The header shows a close cross instead of a back arrow, since this page opens to add
            // an address.
            SetNavigationImage(HeaderBarNavigationType.Cross);
        }
    }
}
