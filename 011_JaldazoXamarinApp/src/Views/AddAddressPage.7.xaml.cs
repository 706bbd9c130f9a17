using Jaldazo.Shop.ViewModels.Mobile.Addresses.Add;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Jaldazo.XamarinApp.Views
{
    /// <summary>
    /// View implementation the add address.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AddAddressPage : PageBase
    {
    }
}
