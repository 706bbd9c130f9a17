/*
 * Numbers the payment methods as stored integers; the numbers are not contiguous, and some names
 * are aliases of others.
 */
namespace Jaldazo.BL.DataAccess.Domain
{
    public enum AvailablePayments
    {
        /// <summary>
        /// NotDefined is what default(AvailablePayments) gives, so an unset field reads as this
        /// member.
        /// </summary>
        NotDefined = 0,
        Vorkasse = 1,
        Nachnahme = 2,
        Rechnung = 3,
        PayPal = 4,
        Visa = 5,
        AmericanExpress = 6,
        MasterCard = 7,
        Bankeinzug = 8,
        Sofortueberweisung = 9,
        /// <summary>
        /// Numbers 10 and 11 are not used, and Klarna at 19 is listed after members with higher
        /// numbers.
        /// </summary>
        Barzahlen = 12,
        Paydirekt = 13,
        PostFinance = 14,
        KlarnaInvoice = 15,
        Klarna = 19,
        DinersClub = 16,
        Maestro = 17,
        VisaElectron = 18,
        AmazonMarketplace = 20,
        /// <summary>
        /// Wird nicht mehr benutzt
        /// </summary>
        AmazonPay = 21,
        /// <summary>
        /// Wird nicht mehr benutzt
        /// </summary>
        MiraklMarketplace = 22,
        /// <summary>
        /// Numbering carries on from 23 upward; 35, 36 and 38 are not used because the aliases
        /// below take existing numbers.
        /// </summary>
        BranchWarehouseOrder = 23,
        P24 = 24,
        /// <summary>
        /// Abonnement-Abrechnung über AboutYou (settlementMode = "PAYMENT_PROVIDER")
        /// </summary>
        AboutYou = 25,
        // The payment methods of the shop app (its checkout and payment pages switch on them).
        Cash = 26,
        Creditcard = 27,
        CreditcardAdyen = 28,
        CreditcardUid = 29,
        CreditcardBarzahlen = 30,
        VorUeber = 31,
        VorUeberCalc = 32,
        VorUeberShopWallet = 33,
        VorUeberShopWalletCalc = 34,
        /// <summary>
        /// KskUeber, Sofort and AmazonPaymentMethodName equal KlarnaInvoice, Sofortueberweisung and
        /// AmazonPay, so ToString on such a value may return either name and a switch cannot list
        /// both names of one pair.
        /// </summary>
        KskUeber = KlarnaInvoice,
        Sofort = Sofortueberweisung,
        SofortueberweisungMP = 37,
        AmazonPaymentMethodName = AmazonPay,
        ApplePay = 39,
        GooglePay = 40,
        JaldazoGift = 41,
        Voucher = 42,
        KlarnaBillInvoiceCompany = 43,
        KlarnaDesktop = 44,
        TeleCashGiropay = 45,
        TeleCashMaestro = 46,
        TeleCashVisaMastercard = 47,
        PaymentIntentStripeCreditCard = 48,
        PaymentIntentDeferred = 49,
        PaymentIntentGenericPaymentMethodsCountries = 50,
        PaymentIntentEPS = 51,
        PaymentIntentGenericIbanCountries = 52,
        PaymentIntentGiropay = 53,
        PaymentIntentPrzelewy24Stripe = 54,
        PaypalPlus = 55,
    };
}
