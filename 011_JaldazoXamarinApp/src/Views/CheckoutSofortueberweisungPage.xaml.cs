using Jaldazo.XamarinApp.ViewModels;
using Xamarin.Forms.Xaml;

namespace Jaldazo.XamarinApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CheckoutSofortueberweisungPage : PageBase
    {
        #region Init

        public CheckoutSofortueberweisungPage()
            : base(showOfflineBanner: false, showOfflineMessageOnCreate: false, showOfflineMessageOnSetRootPageEachTime: false)
        {
            InitializeComponent();
        }

        #endregion
    }
}
