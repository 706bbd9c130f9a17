/*
 * Runs a Klarna invoice payment inside a web view. StartNewPaymentSessionCore asks the data
 * service for a payment session and shows the returned HTML through KlarnaHtml. OnWebViewRequest
 * then watches for the success or error bridge URL and passes the outcome to FinishPayment. On
 * success, a token is stored on the current payment data and the order is finalized; on error,
 * either the cancelled page or an error popup is shown.
 */
using System;
using System.Threading.Tasks;
using Jaldazo.Shop.ViewModels.Api;
using Jaldazo.Utils.Helpers;
using Jaldazo.XamarinApp.Controls;
using Jaldazo.XamarinApp.Core;
using Xamarin.Forms;

namespace Jaldazo.XamarinApp.ViewModels
{
    public class CheckoutKlarnaInvoicePageModel : BasePaymentPageModel
    {
        public CheckoutKlarnaInvoicePageModel(IApplicationContext applicationContext) : base(applicationContext)
        {
        }

        private WebViewSource _klarnaHtml;
        public WebViewSource KlarnaHtml
        {
            get => _klarnaHtml;
            private set
            {
                if (_klarnaHtml != value)
                {
                    _klarnaHtml = value;
                    RaisePropertyChanged();
                }
            }
        }

        /// <summary>
        /// Null until a session is created; while it is null, OnWebViewRequest ignores every
        /// request.
        /// </summary>
        private ApiPaymentKlarnaPaymentsCreation _klarnaData;

        protected override void OnWebViewRequest(string url)
        {
            base.OnWebViewRequest(url);

            if (_klarnaData == null)
                return;

            UrlHelper.Split(url, out var requestUrlWithoutQueryString, out var query);
            // Both bridge URLs are also stripped of their own query strings, so the match works
            // even when the session's bridge URLs carry parameters.
            UrlHelper.Split(_klarnaData.SuccessBridgeUrl, out var klarnaSuccessBridgeWithoutQueryString, out _);
            UrlHelper.Split(_klarnaData.ErrorBridgeUrl, out var klarnaErrorBridgeWithoutQueryString, out _);

            if (requestUrlWithoutQueryString.Equals(klarnaSuccessBridgeWithoutQueryString, StringComparison.OrdinalIgnoreCase)) // success
            {
                FinishPayment(async () =>
                {
                    // The token arrives under the query key "t". Without it, an error popup is
                    // shown and false is returned; with it, the cast requires
                    // ApiKlarnaInvoicePaymentData.
                    if (UrlHelper.ParseQueryString(query).TryGetValue("t", out var token))
                    {
                        ((ApiKlarnaInvoicePaymentData) ApplicationContext.CurrentPaymentData).AuthorizationToken = token;
                        return await FinalizeOrderSuccessfully();
                    }

                    await SetPageError("Unerwartete Antwort von Klarna. Versuche es erneut oder aktualisiere die dorbero-App.",
                        buttonAction: ErrorPopupButtonAction);

                    return false;
                });
            }
            else if (requestUrlWithoutQueryString.Equals(klarnaErrorBridgeWithoutQueryString, StringComparison.OrdinalIgnoreCase))
            {
                FinishPayment(async () =>
                {
                    var queryParameters = UrlHelper.ParseQueryString(query);
                    // Both lookups may fail and leave null. Only isCanceled equal to exactly "1"
                    // counts as a cancel, which shows the cancelled page and returns true.
                    // Anything else shows uiError, or a default message when uiError is missing.
                    queryParameters.TryGetValue("uiError", out var uiErrorText);
                    queryParameters.TryGetValue("isCanceled", out var cancelation);
                    if (cancelation == "1")
                    {
                        await ShowPaymentCancelledPage();
                        return true;
                    }
                    await SetPageError(uiErrorText ?? "Ein unbekannter Fehler ist aufgetreten. Bitte versuche es erneut.",
                        buttonAction: ErrorPopupButtonAction);
                    return false;
                });
            }
        }

        protected override async Task<Utils.VoidType> StartNewPaymentSessionCore()
        {
            // Cleared first, so a pending or failed request leaves no earlier session whose bridge
            // URLs could still match.
            _klarnaData = null;
            _klarnaData = await ApplicationContext.DataService.OrderCreateKlarnaPaymentSession(ApplicationContext.CurrentOrder, CancellationWhenPageDisappears);

            KlarnaHtml = new HtmlWebViewSource() { Html = _klarnaData.Html };
            return Utils.VoidType.Instance;
        }
    }
}
