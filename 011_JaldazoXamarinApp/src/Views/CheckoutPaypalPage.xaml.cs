/*
 * Code-behind for a build-time compiled XAML page. Its constructor loads the markup, then sets a
 * cross as the header navigation image.
 */
using Jaldazo.XamarinApp.ViewModels;
using Xamarin.Forms.Xaml;

namespace Jaldazo.XamarinApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CheckoutPaypalPage : PageBase
    {
        public CheckoutPaypalPage() : base()
        {
            InitializeComponent();

            SetNavigationImage(HeaderBarNavigationType.Cross);
        }
    }
}
