using FreshMvvm;
using Jaldazo.XamarinApp.Controls;
using Jaldazo.Shop.ViewModels;
using Jaldazo.XamarinApp.Core;
using Jaldazo.XamarinApp.Enums;
using Jaldazo.XamarinApp.Helpers;
using Jaldazo.XamarinApp.ViewModels.Cart;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Jaldazo.Utils.Base.Services;
using Jaldazo.Utils.Base.Utils;

namespace Jaldazo.XamarinApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CartPage : PageBase
    {
        /// <summary>
        /// Resolved from the container on every access, not cached.
        /// </summary>
        public ILanguageService LanguageService => FreshIOC.Container.Resolve<ILanguageService>();
    }
}
