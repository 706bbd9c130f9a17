using Jaldazo.Shop.ViewModels.Components;
using Xamarin.Forms;

namespace Jaldazo.XamarinApp.Controls
{
    public partial class ShippingInformationCard : ContentView
    {
    }
}
