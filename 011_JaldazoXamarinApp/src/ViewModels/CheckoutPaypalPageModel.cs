/*
 * Handles standard PayPal checkout in a web view. StartNewPaymentSessionCore fetches checkout data
 * and shows its approval URL through CheckoutUrl. A request for the internal success URL fills the
 * current payment data from that URL and finalizes the order, and the internal cancel URL shows
 * the cancelled page. Unlike the express page, it updates the existing payment data in place.
 */
using System;
using System.Threading.Tasks;
using Jaldazo.Shop.ViewModels.Api;
using Jaldazo.Utils.Helpers;
using Jaldazo.XamarinApp.Core;
using Jaldazo.XamarinApp.Utils;
using Jaldazo.XamarinApp.Controls;
using Xamarin.Forms;

namespace Jaldazo.XamarinApp.ViewModels
{
    public class CheckoutPaypalPageModel : BasePaymentPageModel
    {
        public CheckoutPaypalPageModel(IApplicationContext applicationContext) : base(applicationContext)
        {
        }

        private string _checkoutUrl;
        public string CheckoutUrl
        {
            get => _checkoutUrl;
            set => SetProperty(ref _checkoutUrl, value);
        }

        /// <summary>
        /// Null until a session exists; OnWebViewRequest ignores every request while it is null.
        /// </summary>
        private ApiPaymentPayPalCreation _payPalData;

        protected override void OnWebViewRequest(string url)
        {
            base.OnWebViewRequest(url);

            if (_payPalData == null)
                return;

            UrlHelper.Split(url, out var requestUrlWithoutQueryString, out var query);

            if (requestUrlWithoutQueryString.Equals(_payPalData.InternalSuccessUrl, StringComparison.OrdinalIgnoreCase))
            {
                FinishPayment(async () =>
                {
                    // The cast requires the current payment data to be ApiPayPalPaymentData. When
                    // the URL cannot be filled into it, an error popup is shown and false is
                    // returned.
                    if (((ApiPayPalPaymentData)ApplicationContext.CurrentPaymentData).FillFromPayPalSuccessURL(url, _payPalData.PaymentId))
                        return await FinalizeOrderSuccessfully();
                    await SetPageError(App.LanguageService.Translations["CheckoutPaypalModel_OnWebViewRequest_Error"], buttonAction: ErrorPopupButtonAction);
                    return false;
                });
            }
            else if (requestUrlWithoutQueryString.Equals(_payPalData.InternalCancelUrl, StringComparison.OrdinalIgnoreCase))
            {
                FinishPayment(() =>
                {
                    ShowPaymentCancelledPage();
                    return Task.FromResult(true);
                });
            }
        }

        protected override async Task<Utils.VoidType> StartNewPaymentSessionCore()
        {
            // Cleared before the request, so a failed request leaves no earlier session's URLs to
            // match against.
            _payPalData = null;
            _payPalData = await ApplicationContext.DataService.OrderGetPaypalCheckoutData(ApplicationContext.CurrentOrder, CancellationWhenPageDisappears);
            CheckoutUrl = _payPalData.ApprovalUrl;

            return Utils.VoidType.Instance;
        }

        protected override void OnNavigating(JaldazoWebView webView, WebNavigatingEventArgs args)
        {
            // The progress indicator is enabled only when navigating to exactly the approval URL,
            // compared case-insensitively and including its query string.
            IsProgressIndicatorEnabledForWebViewNavigation = String.Equals(args.Url, CheckoutUrl, StringComparison.OrdinalIgnoreCase);
            base.OnNavigating(webView, args);
        }
    }
}
