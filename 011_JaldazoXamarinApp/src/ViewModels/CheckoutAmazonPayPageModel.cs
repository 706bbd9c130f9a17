/*
 * Runs the Amazon Pay checkout in a web view. It builds the start URL from the current order and
 * then watches requests for two bridge addresses that signal the outcome. On success, it reads the
 * checkout session id from the query string and stores the payment data. It then fetches payment
 * details from the server, replaces the current order, and continues to the express checkout page
 * or the place order page depending on the options passed at Init.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Jaldazo.BL.DataAccess.Domain;
using Jaldazo.XamarinApp.Core;
using Jaldazo.XamarinApp.Utils;
using AsyncCommand = Jaldazo.XamarinApp.Core.AsyncCommand;
using System.Web;
using Newtonsoft.Json;
using Jaldazo.Utils.Helpers;
using Jaldazo.Shop.ViewModels.Api;

namespace Jaldazo.XamarinApp.ViewModels
{
    public class CheckoutAmazonPayPageModel : BasePaymentPageModel
    {
        private const string RequestUrl = "https://api.dorbero.example/Order/CreateAmazonPayCheckoutPayment2";
        private const string SuccessBridgeUrl = "https://api.dorbero.example/Order/SuccessfulAmazonPayPayment";
        private const string ErrorBridgeUrl = "https://api.dorbero.example/Order/CancelAmazonPayPayment";

        private string _url;
        private CheckoutPageModelOptions _checkoutOptions;

        public CheckoutAmazonPayPageModel(IApplicationContext applicationContext) : base(applicationContext)
        {
        }

        public string Url
        {
            get => _url;
            set
            {
                if (_url != value)
                {
                    _url = value;
                    RaisePropertyChanged(nameof(Url));
                }
            }
        }

        public override void Init(object initData)
        {
            // initData must be CheckoutPageModelOptions, or the cast throws. The options are read
            // later by StartNewPaymentSessionCore and the success handler.
            _checkoutOptions = (CheckoutPageModelOptions)initData;

            base.Init(initData);
        }

        protected override void OnWebViewRequest(string url)
        {
            base.OnWebViewRequest(url);

            // Only the part before the query is compared, so the bridge addresses match whatever
            // parameters the redirect appends.
            UrlHelper.Split(url, out var baseUrl, out var query);
            UrlHelper.Split(SuccessBridgeUrl, out var successBridgeUrl, out _);
            UrlHelper.Split(ErrorBridgeUrl, out var errorBridgeUrl, out _);

            // Success
            if (baseUrl.Equals(successBridgeUrl, StringComparison.OrdinalIgnoreCase))
            {
                FinishPayment(Success);
                return;
            }
            // Error
            if (baseUrl.Equals(errorBridgeUrl, StringComparison.OrdinalIgnoreCase))
            {
                // No return follows because this is the last check; any other URL falls through
                // and does nothing.
                FinishPayment(Cancelled);
            }


            async Task<bool> Success()
            {
                try
                {
                    var parameters = UrlHelper.ParseQueryString(query);

                    // Without a session id the payment cannot be continued, so the else branch
                    // shows an error and closes the web view.
                    if (parameters.TryGetValue("amazonCheckoutSessionId", out var checkoutSessionId))
                    {
                        // The web view is closed before the details request is sent.
                        await OnPageClose();

                        var paymentData = new ApiAmazonPayPaymentData
                        {
                            CheckoutSessionId = checkoutSessionId,
                            IsExpressCheckout = _checkoutOptions.IsExpressCheckout
                        };

                        ApplicationContext.SetPaymentData(paymentData);

                        var apiRequest = new ApiPaymentAmazonPayDetailsRequest
                        {
                            ApiOrder = ApplicationContext.CurrentOrder,
                            PaymentData = paymentData
                        };

                        // The request is cancelled if the page disappears. The resulting
                        // OperationCanceledException is caught below and ends the handler quietly
                        // with true.
                        var result = await ApplicationContext.DataService.OrderGetAmazonPayPaymentDetails(apiRequest, CancellationWhenPageDisappears);

                        // Both the order and its view model are replaced, which notifies
                        // subscribers such as the cart page.
                        ApplicationContext.SetCurrentOrder(result.ApiOrder, result.ViewModel);

                        if (_checkoutOptions.IsExpressCheckout)
                        {
                            await CoreMethods.PushPageModel<CheckoutPageModel>(_checkoutOptions, true, true);
                        }
                        else
                        {
                            await CoreMethods.PushPageModel<PlaceAmazonPayPageModel>(_checkoutOptions, true, true);
                        }
                    }
                    else
                    {
                        await SetPageError("Unerwartete Antwort von Amazon. Versuche es erneut oder aktualisiere die dorbero-App.", "OK", buttonAction: ErrorPopupButtonAction);
                        
                        // close webview
                        await OnPageClose();
                    }

                    return true;
                }
                catch (OperationCanceledException)
                {
                    return true;
                }
                catch (Exception ex)
                {
                    // For any other failure the error is shown and the web view closed, and false
                    // is returned to FinishPayment.
                    await SetPageError(ex);

                    // close webview
                    await OnPageClose();

                    return false;
                }
            }

            async Task<bool> Cancelled()
            {
                await ShowPaymentCancelledPage();

                return true;
            }
        }

        protected override async Task<VoidType> StartNewPaymentSessionCore()
        {
            var request = new ApiCreateAmazonPayCheckoutPaymentRequest
            {
                ApiOrder = ApplicationContext.CurrentOrder,
                IsExpressCheckout = _checkoutOptions.IsExpressCheckout
            };

            // The whole request is serialized to JSON, URL-encoded and passed as the single
            // rawRequest query parameter; assigning Url triggers a change notification that the
            // web view can load.
            Url = RequestUrl + "?rawRequest=" + HttpUtility.UrlEncode(JsonConvert.SerializeObject(request));

            return VoidType.Instance;
        }
    }
}
