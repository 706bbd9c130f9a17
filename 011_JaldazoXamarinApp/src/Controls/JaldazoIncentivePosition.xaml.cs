/*
 * Xamarin.Forms content view that builds its compiled XAML in the constructor and exposes the
 * language service from the FreshMvvm container.
 */
using Jaldazo.Utils.Base.Services;
using FreshMvvm;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Jaldazo.XamarinApp.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class JaldazoIncentivePosition : ContentView
    {
        public JaldazoIncentivePosition()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The service is looked up from the container on every read rather than stored.
        /// </summary>
        public ILanguageService LanguageService => FreshIOC.Container.Resolve<ILanguageService>();
    }
}
