/*
 * Handles PayPal Express checkout in a web view. StartNewPaymentSessionCore creates an express
 * payment and exposes its approval URL as CheckoutUrl for the web view. When the internal success
 * URL is requested, new payment data is parsed from the URL and payment details are fetched to
 * refresh the current order. The checkout page is then pushed with IsExpressCheckout set, rather
 * than finalizing the order here. The internal cancel URL shows the cancelled page.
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
    public class CheckoutPaypalExpressPageModel : BasePaymentPageModel
    {
        public CheckoutPaypalExpressPageModel(IApplicationContext applicationContext) : base(applicationContext)
        {
        }

        private string _checkoutUrl;
        public string CheckoutUrl
        {
            get => _checkoutUrl;
            set => SetProperty(ref _checkoutUrl, value);
        }

        /// <summary>
        /// Null until StartNewPaymentSessionCore completes; while it is null, every web view
        /// request is ignored.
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
                    try
                    {
                        // Builds fresh payment data flagged as express, rather than filling the
                        // existing current payment data. It is installed with SetPaymentData only
                        // after the success URL was parsed.
                        var paymentData = new ApiPayPalPaymentData() { IsPayPalExpress = true };
                        if (paymentData.FillFromPayPalSuccessURL(url, _payPalData.PaymentId))
                        {
                            // The page is closed before the payment data is set and the details
                            // request runs. An OperationCanceledException from this block counts
                            // as handled and returns true without showing an error.
                            await OnPageClose();
                            ApplicationContext.SetPaymentData(paymentData);
                            var request = new ApiPaymentPayPalExpressDetailsRequest
                            {
                                ApiOrder = ApplicationContext.CurrentOrder,
                                PaymentData = paymentData
                            };

                            var response = await ApplicationContext.DataService.OrderGetPayPalExpressPaymentDetails(request, CancellationWhenPageDisappears);
                            // The response replaces both the API order and its view model, so the
                            // checkout page pushed next shows the express details.
                            ApplicationContext.SetCurrentOrder(response.ApiOrder, response.ViewModel);
                            var options = new CheckoutPageModelOptions
                            {
                                IsExpressCheckout = true
                            };
                            await CoreMethods.PushPageModel<CheckoutPageModel>(options, true, true);
                            return true;
                        }
                        // An unparsable success URL shows a translated error and closes the page,
                        // yet still reports true.
                        await SetPageError(App.LanguageService.Translations[
                            "CheckoutPaypalExpressModel_OnWebViewRequest_Error"], buttonAction: ErrorPopupButtonAction);
                        await OnPageClose();
                        return true;
                    }
                    catch (OperationCanceledException)
                    {
                        return true;
                    }
                    catch (Exception exception)
                    {
                        // Any other failure shows the exception, closes the page and returns
                        // false.
                        await SetPageError(exception);
                        await OnPageClose();
                        return false;
                    }
                });
            }
            else if (requestUrlWithoutQueryString.Equals(_payPalData.InternalCancelUrl, StringComparison.OrdinalIgnoreCase))
            {
                FinishPayment(() =>
                {
                    // Reports the cancel as handled with an already completed true result.
                    ShowPaymentCancelledPage();
                    return Task.FromResult(true);
                });
            }
        }

        protected override async Task<Utils.VoidType> StartNewPaymentSessionCore()
        {
            // Cleared first, so a pending or failed request leaves no old success or cancel URLs
            // to match.
            _payPalData = null;
            _payPalData = await ApplicationContext.DataService.OrderCreatePayPalExpressCheckoutPayment(ApplicationContext.CurrentOrder, CancellationWhenPageDisappears);
            CheckoutUrl = _payPalData.ApprovalUrl;

            return Utils.VoidType.Instance;
        }
    }
}
