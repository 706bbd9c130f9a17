namespace Jaldazo.BL.DataAccess.Domain
{
    public enum AvailablePayments
    {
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
        BranchWarehouseOrder = 23,
        P24 = 24,
        /// <summary>
        /// Abonnement-Abrechnung über AboutYou (settlementMode = "PAYMENT_PROVIDER")
        /// </summary>
        AboutYou = 25,
    };
}
