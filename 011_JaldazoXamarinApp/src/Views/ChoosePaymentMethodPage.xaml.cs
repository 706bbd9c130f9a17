/*
 * Code-behind for a compiled XAML page that builds its layout when constructed and sets a
 * cross-type header navigation image.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Jaldazo.XamarinApp.Views;

namespace Jaldazo.XamarinApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ChoosePaymentMethodPage : PageBase
    {
        public ChoosePaymentMethodPage() : base(false, false, false)
        {
            // Builds the controls declared in this page's XAML.
            InitializeComponent();

            this.SetNavigationImage(ViewModels.HeaderBarNavigationType.Cross);
        }
    }
}
