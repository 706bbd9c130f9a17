/*
 * Compiled XAML card view that loads its markup on construction and exposes a language service
 * taken from the FreshMvvm container.
 */
using Jaldazo.Utils.Base.Services;
using FreshMvvm;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Jaldazo.XamarinApp.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class JaldazoReviewCard2 : ContentView
    {
        public JaldazoReviewCard2()
        {
            InitializeComponent();
        }

        #region Services

        /// <summary>
        /// Resolved from the container on every read, not cached in this view.
        /// </summary>
        public ILanguageService LanguageService =>
            FreshIOC.Container.Resolve<ILanguageService>();

        #endregion
    }
}
