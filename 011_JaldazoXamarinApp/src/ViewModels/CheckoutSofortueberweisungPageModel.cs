/*
 * Runs a Sofortüberweisung payment inside a web view. Starting a session places the current order
 * with its payment data, tracks the revenue, and exposes the provider's URL as CheckoutUrl for the
 * page to load. Each later web view request is compared with the session's success and cancel
 * links, using the base part that UrlHelper.Split returns for each. A match hands a completion
 * callback to FinishPayment. The stored place-order response links the two steps, so requests that
 * arrive before a session exists are ignored.
 */
using System;
using System.Threading.Tasks;
using Jaldazo.Shop.ViewModels.Api;
using Jaldazo.Utils.Helpers;
using Jaldazo.XamarinApp.Core;
using Jaldazo.XamarinApp.Utils;
using FreshMvvm;
using Xamarin.Forms;

namespace Jaldazo.XamarinApp.ViewModels
{
    public class CheckoutSofortueberweisungPageModel : BasePaymentPageModel
    {
        private string _checkoutUrl;
        private ApiPlaceOrderResponse _placeOrderResponse;
        private readonly IArchitectureSpecific _architectureSpecific;

        public CheckoutSofortueberweisungPageModel(IApplicationContext applicationContext) : base(applicationContext)
        {
            _architectureSpecific = FreshIOC.Container.Resolve<IArchitectureSpecific>();
        }

        public string CheckoutUrl
        {
            get => _checkoutUrl;
            private set
            {
                if (_checkoutUrl != value)
                {
                    _checkoutUrl = value;
                    RaisePropertyChanged(() => CheckoutUrl);
                }
            }
        }

        protected override async Task<VoidType> StartNewPaymentSessionCore()
        {
            var placement = new ApiPlaceOrderData();
            placement.Order = ApplicationContext.CurrentOrder;
            placement.PaymentData = ApplicationContext.CurrentPaymentData;

            // Cleared before the await so that OnWebViewRequest, which checks it for null, ignores
            // requests while the order is being placed, and also if PlaceOrder throws.
            _placeOrderResponse = null;
            _placeOrderResponse = await ApplicationContext.DataService.PlaceOrder(placement);

            // Runs only after PlaceOrder succeeded. An exception here leaves CheckoutUrl unset
            // even though the response is already stored.
            await _architectureSpecific.TrackAdjustRevenueEvent(placement.Order.ToPay);

            // Direct cast: payment data of another type throws InvalidCastException here instead
            // of giving null.
            var session = (ApiSofortueberweisungSession) _placeOrderResponse.PlaceOrderPaymentData;
            CheckoutUrl = session.Url;

            return VoidType.Instance;
        }

        protected override void OnWebViewRequest(string url)
        {
            base.OnWebViewRequest(url);
            var session = (ApiSofortueberweisungSession) _placeOrderResponse?.PlaceOrderPaymentData;
            if (session is null)
                return;

            // Only the base parts are compared, so a success or cancel redirect matches whatever
            // the rest of the URL holds.
            UrlHelper.Split(url, out var baseUrl, out _);

            UrlHelper.Split(session.SuccessLink, out var successBaseUrl, out _);
            UrlHelper.Split(session.CancelLink, out var cancelBaseUrl, out _);

            // Success is checked first, so if both links share a base URL the cancel branch is
            // never reached.
            if (baseUrl.Equals(successBaseUrl, StringComparison.OrdinalIgnoreCase))
            {
                FinishPayment(async () =>
                {
                    await AfterOrderWasSuccessful(_placeOrderResponse);
                    return true;
                });
            }
            else if (baseUrl.Equals(cancelBaseUrl, StringComparison.OrdinalIgnoreCase))
            {
                FinishPayment(() =>
                {
                    ShowPaymentCancelledPage();
                    return Task.FromResult(true);
                });
            }
        }

        protected override void OnNavigating(Controls.JaldazoWebView webView, WebNavigatingEventArgs args)
        {
            // The progress indicator is on only for navigation to the checkout URL itself,
            // compared case-insensitively. Redirects within the payment flow navigate without it.
            IsProgressIndicatorEnabledForWebViewNavigation =
                string.Equals(args.Url, CheckoutUrl, StringComparison.OrdinalIgnoreCase);

            base.OnNavigating(webView, args);
        }
    }
}
