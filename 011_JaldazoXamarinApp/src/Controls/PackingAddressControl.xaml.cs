/*
 * A view that builds its XAML layout, re-raises a "more" click as its own MoreTapped event, and
 * exposes a language service taken from the FreshMvvm container.
 */
using Jaldazo.Utils.Base.Services;
using FreshMvvm;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Jaldazo.XamarinApp.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class JaldazoPackingAddressControl : ContentView
    {
        public JaldazoPackingAddressControl()
        {
            InitializeComponent();
        }

        private void OnMoreClicked(object sender, EventArgs e)
        {
            // The control itself, not the clicked element, is passed as sender.
            MoreTapped?.Invoke(this, EventArgs.Empty);
        }

        public event EventHandler<EventArgs> MoreTapped;
        /// <summary>
        /// Resolved again on each read rather than stored.
        /// </summary>
        public ILanguageService LanguageService => FreshIOC.Container.Resolve<ILanguageService>();
    }
}
