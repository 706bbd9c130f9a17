using System.Collections.Generic;
using Jaldazo.BL.DataAccess.Domain;
using Jaldazo.Utils.Helpers;
using Newtonsoft.Json;

namespace Jaldazo.Shop.ViewModels.Api
{
    /// <summary>
    /// Places the order with the data of its payment. The payment data and the response's payment
    /// data carry their concrete type ("$type"), so the reader gets the provider's type back.
    /// </summary>
    public class ApiPlaceOrderData
    {
        public ApiOrder Order { get; set; }

        [JsonProperty(TypeNameHandling = TypeNameHandling.Auto)]
        public ApiPaymentData PaymentData { get; set; }
    }

    public class ApiPlaceOrderResponse : ResponseModelBase
    {
        /// <summary>
        /// What the provider needs to go on, for example an ApiSofortueberweisungSession.
        /// </summary>
        [JsonProperty(TypeNameHandling = TypeNameHandling.Auto)]
        public object PlaceOrderPaymentData { get; set; }

        public string SovendusUrl { get; set; }

        public string TrustedShopsUrl { get; set; }
    }

    /// <summary>
    /// The payment chosen; providers with data of their own have a type of their own, which sets
    /// its payment.
    /// </summary>
    public class ApiPaymentData
    {
        public AvailablePayments Payment { get; set; }
    }

    public class ApiPayPalPaymentData : ApiPaymentData
    {
        public ApiPayPalPaymentData()
        {
            Payment = AvailablePayments.PayPal;
        }

        public bool IsPayPalExpress { get; set; }
        public string PaymentId { get; set; }
        public string PayerId { get; set; }
        public string Token { get; set; }

        /// <summary>
        /// Takes the payer and token from PayPal's return URL (query PayerID and token) for the
        /// payment paymentId; false when the URL names no payer.
        /// </summary>
        public bool FillFromPayPalSuccessURL(string url, string paymentId)
        {
            UrlHelper.Split(url, out _, out var query);
            var parameters = UrlHelper.ParseQueryString(query);
            if (!parameters.TryGetValue("PayerID", out var payerId) || string.IsNullOrEmpty(payerId))
                return false;

            PaymentId = paymentId;
            PayerId = payerId;
            Token = parameters.TryGetValue("token", out var token) ? token : null;
            return true;
        }
    }

    /// <summary>
    /// Card payment through TeleCash; Oid is the order id TeleCash returns.
    /// </summary>
    public class ApiTeleCashPaymentData : ApiPaymentData
    {
        public string Oid { get; set; }
    }

    public class ApiSofortueberweisungPaymentData : ApiPaymentData
    {
        public ApiSofortueberweisungPaymentData()
        {
            Payment = AvailablePayments.Sofortueberweisung;
        }
    }

    public class ApiKlarnaInvoicePaymentData : ApiPaymentData
    {
        public ApiKlarnaInvoicePaymentData()
        {
            Payment = AvailablePayments.KlarnaInvoice;
        }

        public string AuthorizationToken { get; set; }
    }

    public class ApiAmazonPayPaymentData : ApiPaymentData
    {
        public ApiAmazonPayPaymentData()
        {
            Payment = AvailablePayments.AmazonPay;
        }

        public string CheckoutSessionId { get; set; }
        public bool IsExpressCheckout { get; set; }
    }

    /// <summary>
    /// The page of the bank transfer provider and the links it returns to.
    /// </summary>
    public class ApiSofortueberweisungSession
    {
        public string Url { get; set; }
        public string SuccessLink { get; set; }
        public string CancelLink { get; set; }
    }

    /// <summary>
    /// A PayPal payment the shop created: the page to approve it, and the app's links PayPal returns
    /// to.
    /// </summary>
    public class ApiPaymentPayPalCreation
    {
        public string PaymentId { get; set; }
        public string ApprovalUrl { get; set; }
        public string InternalSuccessUrl { get; set; }
        public string InternalCancelUrl { get; set; }
    }

    public class ApiPaymentPayPalExpressDetailsRequest
    {
        public ApiOrder ApiOrder { get; set; }
        public ApiPayPalPaymentData PaymentData { get; set; }
    }

    /// <summary>
    /// Klarna's payment page and the links it returns to.
    /// </summary>
    public class ApiPaymentKlarnaPaymentsCreation
    {
        public string Html { get; set; }
        public string SuccessBridgeUrl { get; set; }
        public string ErrorBridgeUrl { get; set; }
    }

    /// <summary>
    /// The card form to post to TeleCash: its address, hidden fields, and the links it returns to.
    /// </summary>
    public class ApiPaymentTeleCashConnectForm
    {
        public string PostUrl { get; set; }
        public Dictionary<string, string> HiddenFields { get; set; }
        public string ResponseSuccessBridgeUrl { get; set; }
        public string ResponseFailBridgeUrl { get; set; }
    }

    public class ApiCreateAmazonPayCheckoutPaymentRequest
    {
        public ApiOrder ApiOrder { get; set; }
        public bool IsExpressCheckout { get; set; }
    }

    public class ApiCreateAmazonPayCheckoutPaymentResponse : ResponseModelBase
    {
    }

    public class ApiPaymentAmazonPayDetailsRequest
    {
        public ApiOrder ApiOrder { get; set; }
        public ApiAmazonPayPaymentData PaymentData { get; set; }
    }

    public class ApiProcessAmazonPayOrderRequest
    {
        public ApiPlaceOrderData OrderPlacement { get; set; }
    }

    /// <summary>
    /// Where Amazon Pay finishes the payment, and the links it returns to.
    /// </summary>
    public class ApiProcessAmazonPayOrderResponse : ResponseModelBase
    {
        public string AmazonProcessingPageUrl { get; set; }
        public string SuccessBridgeUrl { get; set; }
        public string ErrorBridgeUrl { get; set; }
    }
}
