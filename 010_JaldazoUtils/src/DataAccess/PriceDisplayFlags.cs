using System;

namespace Jaldazo.Utils.DataAccess
{
	/// <summary>
	/// Kombinierbare Anzeigeoptionen.
	/// </summary>
	[Flags]
	public enum PriceDisplayFlags
	{
		/// <summary>
		/// Each option is a single bit from 1 &lt;&lt; 0 to 1 &lt;&lt; 11, so RRP | RedPrice is 16
		/// + 32 = 48. HasFlag(None) is true for every value, so test for no options with == None.
		/// </summary>
		None = 0,

		/// <summary>
		/// Rabattbadge in den Artikelbildern zeigen.
		/// </summary>
		InImageDiscountBadge = 1 << 0,

		/// <summary>
		/// Sales badges in den Artikelbildern zeigen.
		/// </summary>
		InImageSalesBadge = 1 << 1,

		/// <summary>
		/// Deals badge in den Artikelbildern zeigen.
		/// </summary>
		InImageDealsBadge = 1 << 2,

		/// <summary>
		/// Für Artikel im Sonderangebot zeigen wir die UVP, wenn das Flag auf true ist, den Preis wenn auf false.
		/// </summary>		
		RRPDisplayStrikePrice = 1 << 3,

		/// <summary>
		/// Einen Badge mit der UVP am Preis anzeigen.
		/// </summary>
		RRP = 1 << 4,

		/// <summary>
		/// Den Preis rot anzeigen.
		/// </summary>
		RedPrice = 1 << 5,

		/// <summary>
		/// Markiert im Angebot (red price badge, etc.) anzeigen.
		/// </summary>
		NearPriceSalesBadge = 1 << 6,

		/// <summary>
		/// Markiert im Rabatt (sale badge) anzeigen.
		/// </summary>
		NearPriceDiscountBadge = 1 << 7,

		/// <summary>
		/// Wird nur verwendet, wenn diese Option auch gesetzt ist neben PriceDisplayFlags.Sale oder PriceDisplayFlags.Discount.
		/// Zeigt die gesparte Summe bzw. Rabattsumme in % als Badge.
		/// </summary>
		YouSavePercentage = 1 << 8,

		/// <summary>
		/// Preis mit Flammen Icon (außerdem wird auch Bestsellers Badge angezeigt wenn die Option gesetzt ist - abhängig von den gesetzten BestsellerSettings) 
		/// </summary>
		FlameIcon = 1 << 9,

		/// <summary>
		/// Zeige im Preis die Linie mit günstigsten Tagespreis der letzten 30 Tage an.
		/// </summary>
		LowestPrice30DaysLine = 1 << 10,

		/// <summary>
		/// Zeige nur die UVP ohne Text an, wenn dieses Flag gesetzt ist.
		/// </summary>
		RRPDisplayWithoutText = 1 << 11,
	}
}
