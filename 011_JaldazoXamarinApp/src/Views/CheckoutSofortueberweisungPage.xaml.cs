using Jaldazo.XamarinApp.ViewModels;
using Xamarin.Forms.Xaml;

namespace Jaldazo.XamarinApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CheckoutSofortueberweisungPage : PageBase
    {
        #region Init

        public CheckoutSofortueberweisungPage()
            : base(false, false, false)
        {
            InitializeComponent();
        }

        #endregion
    }
}
