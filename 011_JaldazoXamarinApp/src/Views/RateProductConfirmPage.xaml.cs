/*
 * Builds a confirmation page from its compiled XAML, then sets the page's navigation image to the
 * Cross header-bar type.
 */
using FormsControls.Base;

using Xamarin.Forms.Xaml;

namespace Jaldazo.XamarinApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RateProductConfirmPage : PageBase
    {
        public RateProductConfirmPage() : base(false, false, false)
        {
            InitializeComponent();
            SetNavigationImage(ViewModels.HeaderBarNavigationType.Cross);
        }
    }
}
