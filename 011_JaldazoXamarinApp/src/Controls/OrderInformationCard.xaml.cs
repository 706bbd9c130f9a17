/*
 * Code-behind for a compiled XAML card that re-raises two tap handlers as public events for its
 * host page and resolves the language service from the FreshMvvm container on every read.
 */
using System;
using Jaldazo.Utils.Base.Services;
using Jaldazo.XamarinApp.Views.Account.MyOrders;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Jaldazo.XamarinApp.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OrderInformationCard : ContentView
    {
        public OrderInformationCard()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Raises its event with EventArgs.Empty, so listeners never get the original tap
        /// arguments; the tracking handler passes them on.
        /// </summary>
        private void OnShowDetailsTapped(object sender, EventArgs e)
        {
            ShowDetailsTapped?.Invoke(this, EventArgs.Empty);
        }

        public event EventHandler<EventArgs>? ShowDetailsTapped;
        public event EventHandler<EventArgs>? TrackingLinkTapped;

        private void TapTrackingTemplateCommand(object sender, EventArgs e)
        {
            TrackingLinkTapped?.Invoke(this, e);
        }

        public ILanguageService LanguageService =>
            FreshMvvm.FreshIOC.Container.Resolve<ILanguageService>();
    }
}
