namespace Jaldazo.Utils.Enums
{
	public enum PaymentProvider
	{
		/// <summary>
		/// Members are not in numeric order and 0 is unassigned. The used values run from 1 to 26
		/// without gaps, so a new provider takes 27.
		/// </summary>
		AmazonMarketplace = 21,
		AmazonPayments = 8,
		AmazonPayV2 = 26,
		BillPay = 13,
		Barzahlen = 10,

		/// <summary>
		/// Hinweis: Nicht mehr verwenden, sondern CheckoutMethods.AmazonPay (4) fürs Layout und PaymentProvider.AmazonPayments (8) für Backend
		/// </summary>
		Deprecated_CheckoutByAmazon = 22,

		/// <summary>
		/// The [num=...] note does not always match the enum value: GigantDirectDebit is 6 here but
		/// num=18.
		/// </summary>
		GigantAdvancePayment = 1,   // Gigant (Vorkasse)           [11270635] [num=1]
		GigantCashOnDelivery = 2,   // Gigant (Nachnahme)          [11270636] [num=2]
		GigantOnAccount = 3,        // Gigant (Kauf auf Rechnung)  [11270637] [num=3]
		GigantDirectDebit = 6,      // Gigant (Lastschrift)        [11270640] [num=18]
		_1and1Ipayment = 5,         // 1&1 Ipayment (Kreditkarte)
		KlarnaInvoiceV2 = 15,
		KlarnaCheckoutV2 = 17,
		KlarnaCheckoutV3 = 19,
		KlarnaPaymentsV3 = 20,
		Paydirekt = 12,
		PayPalClassic = 4,
		PayPalPaymentsV1 = 9,
		PayPalInvoicingV1 = 18,
		PayPalCheckoutSmartPaymentButtons = 24,
		PayPalOrdersV2 = 25,
		PostFinance = 14,
		Sofortueberweisung = 7,
		TeleCash = 11,
		TeleCashConnect = 16,
		Przelewy24RestApi = 23,
	}
}
