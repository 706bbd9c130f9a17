/*
 * Builds a page from its compiled XAML markup, passing false for all three base constructor flags,
 * then sets the header bar's navigation image to the back style.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Jaldazo.XamarinApp.ViewModels;

namespace Jaldazo.XamarinApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class IncentiveListPage : PageBase
    {
        public IncentiveListPage() : base(false, false, false)
        {
            InitializeComponent();

            this.SetNavigationImage(Jaldazo.XamarinApp.ViewModels.HeaderBarNavigationType.Back);
        }
    }
}
