/*
 * Amazon Pay page model. It starts a session by sending the current order to the data service and
 * exposes the returned processing URL for the web view. It then watches web view navigation for
 * the success or error bridge URL. On success the page closes and the order is finalised; on error
 * the cancelled page is shown. Both endings go through FinishPayment, so only one of them takes
 * effect.
 */
using System;
using System.Threading.Tasks;
using Jaldazo.Shop.ViewModels.Api;
using Jaldazo.Utils.Helpers;
using Jaldazo.XamarinApp.Core;
using Jaldazo.XamarinApp.Utils;

namespace Jaldazo.XamarinApp.ViewModels
{
    public class PlaceAmazonPayPageModel : BasePaymentPageModel
    {
        /// <summary>
        /// Makes the processing request run once; a later retry from the error popup does nothing.
        /// </summary>
        private bool _paymentSessionAlreadyStarted;
        private string _amazonPayUrl;
        private ApiProcessAmazonPayOrderResponse _processAmazonPayResponse;

        public PlaceAmazonPayPageModel(IApplicationContext applicationContext)
            : base(applicationContext)
        {
        }

        public string AmazonPayUrl
        {
            get => _amazonPayUrl;
            set
            {
                if (_amazonPayUrl != value)
                {
                    _amazonPayUrl = value;
                    RaisePropertyChanged();
                }
            }
        }

        protected override void OnWebViewRequest(string url)
        {
            base.OnWebViewRequest(url);

            // Until the processing response exists no bridge URLs are known, so navigation is
            // ignored.
            if (_processAmazonPayResponse is null)
                return;

            // URLs are compared without their query strings and ignoring case, so a bridge URL
            // loaded with extra parameters still matches.
            UrlHelper.Split(url, out var urlWithoutQuery, out _);
            UrlHelper.Split(_processAmazonPayResponse.SuccessBridgeUrl, out var successBridgeUrlNoQuery, out _);
            UrlHelper.Split(_processAmazonPayResponse.ErrorBridgeUrl, out var errorBridgeUrlNoQuery, out _);

            if (urlWithoutQuery.Equals(successBridgeUrlNoQuery, StringComparison.OrdinalIgnoreCase))
            {
                // The page closes first and then the order is finalised. The returned bool decides
                // whether FinishPayment marks the payment Finished.
                FinishPayment(async () =>
                {
                    await OnPageClose().ConfigureAwait(true);
                    return await FinalizeOrderSuccessfully().ConfigureAwait(true);
                });
            }
            else if (urlWithoutQuery.Equals(errorBridgeUrlNoQuery, StringComparison.OrdinalIgnoreCase))
            {
                // Returns true, so the error path also counts as finished and later bridge
                // navigations are ignored.
                FinishPayment(async () =>
                {
                    await ShowPaymentCancelledPage().ConfigureAwait(true);
                    return true;
                });
            }
        }

        protected override async Task<VoidType> StartNewPaymentSessionCore()
        {
            if (!_paymentSessionAlreadyStarted)
            {
                // Set before the await, so a second call during the request does not start another
                // one.
                _paymentSessionAlreadyStarted = true;

                var apiProcessAmazonPayOrderRequest = new ApiProcessAmazonPayOrderRequest
                {
                    OrderPlacement = CreateApiPlaceOrderData(ApplicationContext)
                };

                _processAmazonPayResponse = await ApplicationContext.DataService
                    .OrderProcessAmazonPayOrder(apiProcessAmazonPayOrderRequest, CancellationWhenPageDisappears)
                    .ConfigureAwait(true);

                if (_processAmazonPayResponse.Success)
                {
                    AmazonPayUrl = _processAmazonPayResponse.AmazonProcessingPageUrl;
                    return VoidType.Instance;
                }

                // When the response is not successful, its hints are shown and the page closes,
                // and AmazonPayUrl stays unset.
                SetPageHints(_processAmazonPayResponse.Hints);
                await OnPageClose().ConfigureAwait(true);
            }

            return VoidType.Instance;
        }
    }
}
