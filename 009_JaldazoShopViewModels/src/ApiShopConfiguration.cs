/*
 * Holds the shop settings handed to API clients: language, payment and shipping options, hotline
 * and text snippets, currency and a layout flag. CountryToken is not stored; each read maps
 * LanguageId through a switch. GetPaymentGroup searches PaymentGroups for the group that lists a
 * given payment method.
 */
using System.Collections.Generic;
using System.Linq;
using Jaldazo.BL.DataAccess.Domain;
using Jaldazo.Utils.Money;

namespace Jaldazo.Shop.ViewModels
{
    public class ApiShopConfiguration
    {
        public int LanguageId { get; set; }

        /// <summary>
        /// Recomputed on every read, so changing LanguageId changes it at once. For example, 256
        /// yields "fr", and any unlisted value, including 0, yields "de".
        /// </summary>
        public string CountryToken => GetCountryTokenByLanguageId();

        private string GetCountryTokenByLanguageId()
        {
            // Ids must match a case exactly. A combined value such as 12 (4 + 8) matches no case
            // and falls to the default.
            switch (LanguageId)
            {
                case 4:
                    return "ch";
                case 8:
                    return "se";
                case 16:
                    return "at";
                case 32:
                    return "dk";
                case 64:
                    return "gb";
                case 128:
                    return "it";
                case 256:
                    return "fr";
                case 512:
                    return "es";
                case 1024:
                    return "nl";
                case 2048:
                    return "be";
                case 4096:
                    return "ie";
                case 8192:
                    return "fi";
                case 16384:
                    return "pl";
                case 32768:
                    return "pt";
                case 65536:
                    return "cz";
                default:
                    return "de";
            }
        }

        public List<PaymentMethodInfo> AvailablePayments { get; set; }

        public List<PaymentMethodGroup> PaymentGroups { get; set; }

        /// <summary>
        /// A null argument becomes the enum's default value through GetValueOrDefault, so it
        /// matches any group that lists that value. Groups whose PaymentMethods is null are
        /// skipped. The first matching group in list order wins, and null is returned when none
        /// matches. PaymentGroups itself must not be null, or FirstOrDefault throws.
        /// </summary>
        public PaymentMethodGroup GetPaymentGroup(AvailablePayments? paymentMethod)
        {
            return PaymentGroups.FirstOrDefault(pm =>
                                                    pm.PaymentMethods != null && pm.PaymentMethods.Contains(paymentMethod.GetValueOrDefault()));
        }

        public List<ShippingProviderInfo> AvailableShippingProviders { get; set; }

        public string HermesCallbackUrl { get; set; }
        public string HermesUrl { get; set; }

        public string HotlinePhoneNumber { get; set; }
        public string FreeShippingFromText { get; set; }
        public string SurpiseSample { get; set; }
        public string ReturnRights { get; set; }
        public string HotlineBusinessHours13 { get; set; }
        public string HotlineBusinessHours14 { get; set; }
        public string HotlineBusinessHours15 { get; set; }
        public string HotlineBusinessHours16 { get; set; }
        public string HotlineNetworkInfo3 { get; set; }

        /// <summary>
        /// Stays EUR unless a caller sets another code.
        /// </summary>
        public CurrencyCode CurrencyCode { get; set; } = CurrencyCode.EUR;

        public bool FixCartLayoutBug { get; set; } = true;
    }
}
