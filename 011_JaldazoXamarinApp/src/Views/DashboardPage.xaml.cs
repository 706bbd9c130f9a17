/*
 * Builds the dashboard page and, each time the keyboard service reports the keyboard shown,
 * scrolls the list so its item at index 2 sits centered.
 */
using Jaldazo.XamarinApp.Controls;
using Jaldazo.XamarinApp.Services;
using System;

namespace Jaldazo.XamarinApp.Views
{
    public partial class DashboardPage : PageBase
    {
        public DashboardPage() : base(false, false, true)
        {
            InitializeComponent();
            // The service comes from the FreshMvvm container, so it must be registered before this
            // page is constructed.
            FreshMvvm.FreshIOC.Container.Resolve<IKeyboardService>().KeyboardIsShown += KeyboadIsShown;
        }

        private void KeyboadIsShown(object sender, EventArgs args)
        {
            ViewList.ScrollTo(2, position: Xamarin.Forms.ScrollToPosition.Center);
        }

        private void JaldazoSingleProduct_Tapped(object sender, EventArgs e)
        {            
        }

        private void TapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
            var label = (sender as JaldazoMultiLineText).Label;            
        }
    }
}
