namespace Jaldazo.Utils.Enums
{
	/// <summary>
	/// =============================================================================
	/// PaymentCaptureShippingOption
	/// =============================================================================
	/// </summary>
	public enum PaymentCaptureShippingOption
	{
		/// <summary>
		/// Numbering starts at 1, so default(PaymentCaptureShippingOption) is 0 and matches no
		/// option. Callers must choose one explicitly.
		/// </summary>
		FullCaptureAtFirstShipping = 1, // mit Versand des 1. Artikels dem Kunden zusagen, dass wir bereits am gleichen Tag liefern können/werden =(>) PayPal u.a.: Vollbuchung bereits mit Bestellungsaufgabe
		/// <summary>
		/// A capture is made for each completely shipped position, so one order can produce several
		/// captures.
		/// </summary>
		PartialCaptureAtEveryPartialShipping = 2, // mit jeder Versand einer kompletten Position dem Kunden zusagen, dass wir nun an diesem Tag liefern =(>) PayPal u.a.: Teilbuchungen ab Bestellungsaufgabe
		/// <summary>
		/// A single full capture is made only once the whole order has shipped.
		/// </summary>
		FullCaptureAtLastShipping = 3, // Bestellung kann in Gänze als vollständig ausliefert werden =(>) PayPal u.a.: Vollbuchung nach vollständiger Packung (Kann/soll auch verwendet werden um einen Kunden in [DGW_ORDER_NOTIFY] im falle einer Fehlkommissionierung nachträglich zu benachrichtigen.)
	}
}
