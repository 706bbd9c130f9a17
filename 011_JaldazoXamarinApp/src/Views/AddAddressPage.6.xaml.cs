using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using FormsControls.Base;

using Jaldazo.XamarinApp.Helpers;
using Jaldazo.XamarinApp.Controls;
using Jaldazo.XamarinApp.ViewModels;
using Jaldazo.Shop.ViewModels.Api.Addresses;

namespace Jaldazo.XamarinApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AddAddressPage : PageBase
    {
    }
}
