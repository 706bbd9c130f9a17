/*
 * Card view that loads its compiled XAML layout at construction and exposes a language service.
 */
using Jaldazo.Utils.Base.Services;

using FreshMvvm;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Jaldazo.XamarinApp.Controls {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class JaldazoIncentiveInfoCard : ItemTappedContentView {
        public JaldazoIncentiveInfoCard() {
            InitializeComponent();
        }

        /// <summary>
        /// Resolved from the FreshMvvm container on every read rather than cached.
        /// </summary>
        public ILanguageService LanguageService => FreshIOC.Container.Resolve<ILanguageService>();
    }
}
