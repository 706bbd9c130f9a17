/*
 * A XAML-backed content view exposing the language service and application context, each looked up
 * in the FreshIOC container on every property read rather than stored in a field.
 */
using FreshMvvm;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Jaldazo.Utils.Base.Services;
using Jaldazo.XamarinApp.Core;

namespace Jaldazo.XamarinApp.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class JaldazoServiceBanner : ContentView
    {
        public ILanguageService LanguageService
        {
            get { return FreshIOC.Container.Resolve<ILanguageService>(); }
        }

        public IApplicationContext ApplicationContext
        {
            get { return FreshIOC.Container.Resolve<IApplicationContext>(); }
        }

        public JaldazoServiceBanner()
        {
            // Builds the compiled XAML layout; named child elements are unset until this runs.
            InitializeComponent();
        }
    }
}
