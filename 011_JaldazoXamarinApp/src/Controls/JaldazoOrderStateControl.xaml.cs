/*
 * Content view that builds its compiled XAML layout and exposes a language service looked up from
 * the FreshMvvm container.
 */
using Jaldazo.Utils.Base.Services;
using FreshMvvm;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Jaldazo.XamarinApp.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class JaldazoOrderStateControl : ItemTappedContentView
    {
        public JaldazoOrderStateControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Resolved anew on each read, since the expression-bodied property keeps no cached
        /// instance.
        /// </summary>
        public ILanguageService LanguageService => FreshIOC.Container.Resolve<ILanguageService>();
    }
}
