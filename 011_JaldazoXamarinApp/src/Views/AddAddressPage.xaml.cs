/*
 * Compiles its XAML ahead of time, builds its components, then shows a cross as the header bar
 * navigation image, and exposes a wish list counter view model.
 */
using Jaldazo.XamarinApp.Utils;
using Jaldazo.XamarinApp.ViewModels;
using Jaldazo.XamarinApp.ViewModels.Addresses;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Jaldazo.XamarinApp.Views
{
    using SBR = UtilsStd.StringBuilderRecycler;

    /// <summary>
    /// View implementation the add address.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AddAddressPage : PageBase
    {
        public AddAddressPage() : base(false, false, false)
        {
            InitializeComponent();
            SetNavigationImage(HeaderBarNavigationType.Cross);
        }

        #region overrides

        /// <summary>
        /// Because this property is expression-bodied, each read creates a new
        /// WishListCounterViewModel, so callers never share one instance.
        /// </summary>
        protected CounterViewModelBase ModelCounter => new WishListCounterViewModel();

        #endregion overrides
    }
}
