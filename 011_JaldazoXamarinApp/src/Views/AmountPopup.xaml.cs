/*
 * Popup for setting the quantity of one order row to 1 through 5 by tapping. A tap sends the row's
 * variation, the chosen amount and its gift-wrap flag to the data service, stores the returned
 * order as current, then closes the top popup. The shared _working flag blocks further taps and
 * the close button once a request or close has begun.
 */
using Jaldazo.Shop.ViewModels;
using Jaldazo.Utils.Base.Services;
using Jaldazo.XamarinApp.Core;
using Jaldazo.XamarinApp.ViewModels;
using FreshMvvm;
using Microsoft.AppCenter.Crashes;
using Rg.Plugins.Popup.Services;
using System;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Jaldazo.XamarinApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AmountPopup : Controls.JaldazoPopup
    {
        #region Constructors
        private readonly ApiOrderPositionRowViewModel _row;
        /// <summary>
        /// Set before any await in either handler, so a second tap during the request or close is
        /// ignored; only a failed update clears it.
        /// </summary>
        private bool _working;
        public AmountPopup(ApiOrderPositionRowViewModel model)
        {
            _row = model;

            InitializeComponent();
        }
        #endregion Constructors

        #region Events
        private async void JaldazoButton_Clicked(object sender, EventArgs e)
        {
            if (!_working)
            {
                _working = true;

                // Checking the stack first avoids calling PopAsync when no popup is open.
                if (PopupNavigation.Instance.PopupStack.Any())
                    await PopupNavigation.Instance.PopAsync();
            }
        }
        /// <summary>
        /// The tap handlers call this without awaiting it, so errors are caught here rather than
        /// passed back to them.
        /// </summary>
        private async void UpdateAmount(int amount)
        {
            if (_working == false)
            {
                try
                {
                    _working = true;

                    IApplicationContext context = FreshIOC.Container.Resolve<IApplicationContext>();
                    ApiOrderResponse result = await context.DataService.OrderAddVariation(context.CurrentOrder, _row.IdVariation, amount, _row.GiftWrapSelected, true);
                    // Runs only after the service returns, so a failed request leaves the current
                    // order as it was.
                    context.SetCurrentOrder(result);

                    if (PopupNavigation.Instance.PopupStack.Any())
                        await PopupNavigation.Instance.PopAsync();
                }
                catch (Exception err)
                {
                    // Cleared so the user can tap an amount again after the error.
                    _working = false;
                    await BasePageModel.SetPageError(err);
                    Crashes.TrackError(err);
                }
            }
        }
        /// <summary>
        /// Each tap handler passes a fixed amount; the third one, for example, sends 3.
        /// </summary>
        private void TapGestureRecognizer_Tapped1(object sender, EventArgs e)
        {
            UpdateAmount(1);
        }
        private void TapGestureRecognizer_Tapped2(object sender, EventArgs e)
        {
            UpdateAmount(2);
        }
        private void TapGestureRecognizer_Tapped3(object sender, EventArgs e)
        {
            UpdateAmount(3);
        }
        private void TapGestureRecognizer_Tapped4(object sender, EventArgs e)
        {
            UpdateAmount(4);
        }
        private void TapGestureRecognizer_Tapped5(object sender, EventArgs e)
        {
            UpdateAmount(5);
        }
        #endregion Events

        #region Properties
        public ILanguageService LanguageService => FreshIOC.Container.Resolve<ILanguageService>();
        #endregion Properties
    }
}
