/*
 * A XAML view that re-raises its inner click as MoreTapped and exposes a language service taken
 * from the FreshMvvm container.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using FreshMvvm;

using Jaldazo.Utils.Base.Services;

namespace Jaldazo.XamarinApp.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class JaldazoAddressControl : ContentView
    {
        public event System.EventHandler<System.EventArgs> MoreTapped;

        public JaldazoAddressControl()
        {
            InitializeComponent();
        }

        private void OnMoreClicked(object sender, System.EventArgs e)
        {
            // The sender becomes this control rather than the clicked element, and nothing is
            // raised when there are no subscribers.
            this.MoreTapped?.Invoke(this, System.EventArgs.Empty);
        }

        /// <summary>
        /// Resolved anew on every read; nothing is cached.
        /// </summary>
        public ILanguageService LanguageService => FreshIOC.Container.Resolve<ILanguageService>();
    }
}
