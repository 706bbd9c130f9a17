/*
 * Code-behind for a XAML page compiled at build time; its constructor loads the markup and does
 * nothing else.
 */
using Xamarin.Forms.Xaml;

namespace Jaldazo.XamarinApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CheckoutKlarnaInvoicePage : PageBase
    {
        public CheckoutKlarnaInvoicePage() : base()
        {
            InitializeComponent();
        }
    }
}
