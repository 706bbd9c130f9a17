/*
 * XAML-compiled content view that loads its markup and exposes the FreshMvvm container's language
 * service.
 */
using Jaldazo.Utils.Base.Services;
using FreshMvvm;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Jaldazo.XamarinApp.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class JaldazoRectangleWithText : ContentView
    {
        public JaldazoRectangleWithText()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Resolved anew from the container on every read; nothing is cached on the control.
        /// </summary>
        public ILanguageService LanguageService { get => FreshIOC.Container.Resolve<ILanguageService>(); }
    }
}
