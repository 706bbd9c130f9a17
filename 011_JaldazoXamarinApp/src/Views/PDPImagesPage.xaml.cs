/*
 * Builds a page from its compiled XAML markup, then sets its header navigation image to the cross
 * type.
 */
using Jaldazo.XamarinApp.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Jaldazo.XamarinApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PDPImagesPage : PageBase
    {
        public PDPImagesPage() : base(false, false, false)
        {
            InitializeComponent();
            // Runs after InitializeComponent, so the markup is loaded first.
            SetNavigationImage(HeaderBarNavigationType.Cross);
        }
    }
}
