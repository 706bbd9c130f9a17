using Jaldazo.Shop.Orders;
using Jaldazo.Shop.Orders.Shipping;
using Jaldazo.XamarinApp.Views.Account.MyOrders;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Jaldazo.XamarinApp.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ShippingInformationCard : ContentView
    {
        public ShippingInformationCard()
        {
            // Builds the XAML tree and its resources, including the template selector; named
            // elements do not exist before this call.
            InitializeComponent();
        }
    }
}
