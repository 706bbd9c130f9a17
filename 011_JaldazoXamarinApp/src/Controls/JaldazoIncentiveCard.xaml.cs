/*
 * Defines a XAML-compiled card view that exposes a language service, which it fetches from the
 * FreshMvvm container.
 */
using System.ComponentModel;
using FreshMvvm;
using Jaldazo.Utils.Base.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Jaldazo.XamarinApp.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class JaldazoIncentiveCard : ContentView
    {
        public JaldazoIncentiveCard()
        {
            InitializeComponent();
        }
        
        /// <summary>
        /// Each read of this property resolves the service again from the container, so nothing is
        /// cached here.
        /// </summary>
        public ILanguageService LanguageService => FreshIOC.Container.Resolve<ILanguageService>();
    }
}
