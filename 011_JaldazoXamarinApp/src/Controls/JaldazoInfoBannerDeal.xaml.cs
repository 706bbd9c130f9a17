/*
 * Same pattern as the incentive view: a content view whose compiled XAML loads on construction,
 * plus a container-resolved language service property.
 */
using Jaldazo.Utils.Base.Services;
using FreshMvvm;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Jaldazo.XamarinApp.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class JaldazoInfoBannerDeal : ContentView
    {
        public JaldazoInfoBannerDeal()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each get calls Resolve again; nothing is cached in this view.
        /// </summary>
        public ILanguageService LanguageService => FreshIOC.Container.Resolve<ILanguageService>();
    }
}
