/*
 * Maps a checkout payment method to what the checkout needs: the payload object sent with the
 * order and, where one exists, a dedicated page model type. Both are static switches over the same
 * enum, so a new payment method has to be added to each. In the second switch only PayPal yields a
 * page type; every other method, listed or not, returns null.
 */
using System;
using Jaldazo.BL.DataAccess.Domain;
using Jaldazo.Shop.ViewModels.Api;
using Jaldazo.XamarinApp.ViewModels;
using CheckoutPaypalPageModel = Jaldazo.XamarinApp.ViewModels.CheckoutPaypalPageModel;

namespace Jaldazo.XamarinApp.Core.Payments
{
    public class CheckoutPaymentSelector
    {
        /// <summary>
        /// Returns null for Rechnung and for any enum value missing from the switch, so callers
        /// must allow for a null payload.
        /// </summary>
        public static ApiPaymentData CreatePaymentDate(AvailablePayments payment)
        {
            switch (payment)
            {
                case AvailablePayments.Rechnung:
                    {
                        return null;
                    }
                // PayPal, Sofortueberweisung and KlarnaInvoice each get their own payload type.
                case AvailablePayments.PayPal:
                    {
                        return new ApiPayPalPaymentData();
                    }
                // The card form's methods pay through TeleCash and share its data type.
                case AvailablePayments.Creditcard:
                case AvailablePayments.CreditcardAdyen:
                case AvailablePayments.CreditcardUid:
                case AvailablePayments.CreditcardBarzahlen:
                case AvailablePayments.VorUeber:
                case AvailablePayments.VorUeberCalc:
                case AvailablePayments.TeleCashGiropay:
                case AvailablePayments.TeleCashMaestro:
                case AvailablePayments.TeleCashVisaMastercard:
                    {
                        return new ApiTeleCashPaymentData();
                    }
                case AvailablePayments.Sofortueberweisung:
                    {
                        return new ApiSofortueberweisungPaymentData();
                    }
                case AvailablePayments.KlarnaInvoice:
                    {
                        return new ApiKlarnaInvoicePaymentData();
                    }
                // These methods share the base payload with only Payment set to the chosen method;
                // e.g. ApplePay gives a base object whose Payment is ApplePay.
                case AvailablePayments.NotDefined:
                case AvailablePayments.Cash:
                case AvailablePayments.Voucher:
                case AvailablePayments.SofortueberweisungMP:
                case AvailablePayments.AmazonPay:
                case AvailablePayments.ApplePay:
                case AvailablePayments.KlarnaDesktop:
                case AvailablePayments.KlarnaBillInvoiceCompany:
                case AvailablePayments.Vorkasse:
                case AvailablePayments.PaymentIntentStripeCreditCard:
                case AvailablePayments.PaymentIntentDeferred:
                case AvailablePayments.PaymentIntentGenericPaymentMethodsCountries:
                case AvailablePayments.PaymentIntentEPS:
                case AvailablePayments.PaymentIntentGenericIbanCountries:
                case AvailablePayments.PaymentIntentGiropay:
                case AvailablePayments.PaymentIntentPrzelewy24Stripe:
                    {
                        return new ApiPaymentData {  Payment = payment };
                    }
                // Any enum value not named above returns null, the same as Rechnung.
                default:
                    {
                        return null;
                    }
            }
        }

        /// <summary>
        /// Only PayPal maps to CheckoutPaypalPageModel; listed methods such as TeleCashMaestro and
        /// unlisted ones such as CreditcardAdyen all return null.
        /// </summary>
        public static Type SelectPageModel(AvailablePayments payment)
        {
            switch (payment)
            {
                case AvailablePayments.PayPal:
                    {
                        return typeof(CheckoutPaypalPageModel);
                    }
                // Listing these cases beside default changes nothing; they return null exactly
                // like any unlisted value.
                case AvailablePayments.Rechnung:
                case AvailablePayments.TeleCashGiropay:
                case AvailablePayments.TeleCashMaestro:
                case AvailablePayments.TeleCashVisaMastercard:
                case AvailablePayments.Sofortueberweisung:
                case AvailablePayments.KlarnaInvoice:
                case AvailablePayments.NotDefined:
                case AvailablePayments.Cash:
                case AvailablePayments.Voucher:
                case AvailablePayments.SofortueberweisungMP:
                case AvailablePayments.AmazonPay:
                case AvailablePayments.ApplePay:
                case AvailablePayments.KlarnaDesktop:
                case AvailablePayments.KlarnaBillInvoiceCompany:
                case AvailablePayments.Vorkasse:
                case AvailablePayments.PaymentIntentStripeCreditCard:
                case AvailablePayments.PaymentIntentDeferred:
                case AvailablePayments.PaymentIntentGenericPaymentMethodsCountries:
                case AvailablePayments.PaymentIntentEPS:
                case AvailablePayments.PaymentIntentGenericIbanCountries:
                case AvailablePayments.PaymentIntentGiropay:
                case AvailablePayments.PaymentIntentPrzelewy24Stripe:
                default:
                    {
                        return null;
                    }
            }
        }
    }
}
