using System.ComponentModel;

namespace Jaldazo.Utils.Enums
{
	/// <summary>
	/// =============================================================================
	/// ArticleItemNumber - Zi.: Besondere Artikelnummern
	/// <para/> Wird nicht in DB verwendet, sondern nur lokal zum Code-Vergleichen (und ggf. zur Datenanalyse)
	/// -----------------------------------------------------------------------------
	/// </summary>
	public enum ArticleItemNumber
	{
		#region Schnitt 2009 & 2011

		// Gutschein - Schnitt 2009 (sehr alt & inaktiv - NICHT MEHR VERWENDEN)
		[Description("99999990")] GiftCard10Euro = 0,
		/// <summary>
		/// The enum value is only an ordinal; the article number lives in Description as a string.
		/// That keeps leading zeros such as "00011144", which a numeric value would drop.
		/// </summary>
		[Description("00011144")] GiftCard10EuroEAN = 1,
		/// <summary>
		/// The ordinals do not follow the article numbers: 25 euro is "99999992" while 30 euro is
		/// "99999991".
		/// </summary>
		[Description("99999992")] GiftCard25Euro = 2,
		[Description("99999991")] GiftCard30Euro = 3,
		[Description("00011122")] GiftCard25EuroEAN = 4,
		[Description("99999994")] GiftCard50Euro = 5,
		[Description("00011133")] GiftCard50EuroEAN = 6,

		// Virtueller Gutschein: Artikel / MSR - Schnitt 2009 (sehr alt & inaktiv - NICHT MEHR VERWENDEN)
		[Description("99999996")] VirtualGiftCard10Euro = 7,
		[Description("99999997")] VirtualGiftCard25Euro = 8,
		[Description("99999998")] VirtualGiftCard50Euro = 9,

		// Virtueller Gutschein: Artikel / Summa - Schnitt 2011 (alt & inaktiv - NICHT MEHR VERWENDEN)
		[Description("999999961")] VirtualGiftCard10Euro2 = 10,
		[Description("999999971")] VirtualGiftCard25Euro2 = 11,
		[Description("999999981")] VirtualGiftCard50Euro2 = 12,

		#endregion // Schnitt 2009 & 2011

		#region Schnitt 2013

		// virtuelle Gutscheine für online [at]system --> "VGC" steht für "Virtual Gift Card"
		[Description("99999922")] VGC_99999922_Glueckwunsch = 13,
		[Description("99999923")] VGC_99999923_Glueckwunsch = 14,
		[Description("99999924")] VGC_99999924_Glueckwunsch = 15,
		[Description("99999925")] VGC_99999925_Glueckwunsch = 16,
		[Description("99999926")] VGC_99999926_Glueckwunsch = 17,
		[Description("99999927")] VGC_99999927_Glueckwunsch = 18,
		[Description("99999928")] VGC_99999928_Glueckwunsch = 19,
		[Description("99999929")] VGC_99999929_Glueckwunsch = 20,
		[Description("99999930")] VGC_99999930_Glueckwunsch = 21,

		[Description("99999931")] VGC_99999931_Love = 22,
		[Description("99999932")] VGC_99999932_Love = 23,
		[Description("99999933")] VGC_99999933_Love = 24,
		[Description("99999934")] VGC_99999934_Love = 25,
		[Description("99999935")] VGC_99999935_Love = 26,
		[Description("99999936")] VGC_99999936_Love = 27,

		[Description("99999937")] VGC_99999937_Party = 28,
		[Description("99999938")] VGC_99999938_Party = 29,
		[Description("99999939")] VGC_99999939_Party = 30,
		[Description("99999940")] VGC_99999940_Party = 31,
		[Description("99999941")] VGC_99999941_Party = 32,
		[Description("99999942")] VGC_99999942_Party = 33,

		[Description("99999943")] VGC_99999943_Jahreszeiten = 34,
		[Description("99999944")] VGC_99999944_Jahreszeiten = 35,
		[Description("99999945")] VGC_99999945_Jahreszeiten = 36,
		[Description("99999946")] VGC_99999946_Jahreszeiten = 37,
		[Description("99999947")] VGC_99999947_Jahreszeiten = 38,
		[Description("99999948")] VGC_99999948_Jahreszeiten = 39,

		[Description("99999949")] VGC_99999949_JoyOfBeauty = 40,
		[Description("99999950")] VGC_99999950_JoyOfBeauty = 41,
		[Description("99999951")] VGC_99999951_JoyOfBeauty = 42,
		[Description("99999952")] VGC_99999952_JoyOfBeauty = 43,

		[Description("99999984")] VGC_99999984_Sei_gut_zu_dir = 44,
		[Description("99999985")] VGC_99999985_Sei_gut_zu_dir = 45,
		[Description("99999986")] VGC_99999986_Sei_gut_zu_dir = 46,

		#endregion // Schnitt 2013

		#region Schnitt 2015_3

		// Gutschein Master KAV - Schnitt 2015_3_GC+UserCoupon (gültig bis 2016-12) (aktiv)
		[Description("408556")] GiftCard10Euro2 = 47,
		[Description("408557")] GiftCard25Euro2 = 48,
		[Description("408559")] GiftCard50Euro2 = 49,

		// Rabatt-Gutschein - Schnitt 2015_3_GC+UserCoupon (aktiv)
		[Description("99888880")] PaymentDiscountCoupon = 50,             // Bei neuen Rabatt-Gutschein (Node 2110238)
		[Description("99888881")] PaymentDiscountUserAssets = 51,          // Bei Aktionen (Node 12492833, Kunde bekommt einen Kupon mit -10€)
		[Description("99888882")] PaymentDiscountUserCouponAccount = 52,  // Bei Aktionen (Node: 1872055 - Kunde bekommt einen Kupon mit -5€)
		[Description("99888883")] PaymentDiscountUserBonusAccount = 53,   // Bonuskonto bei Kauf auf Rechnung

		// PosField PaymentItems - Schnitt 2015_3_PaymentPosFields (aktiv)
		[Description("99888884")] PaymentExpressShippingCosts = 54,     // Express-Versandkosten ID:99888884
		[Description("99888885")] PaymentShippingCosts = 55,            // Versandkosten         ID:99888885
		[Description("99888886")] PaymentAdditionalShippingFee = 56,    // Zusätzliche Versandkosten über Parameter Store Ufxpay
		[Description("99888887")] PaymentCashOnDeliver = 57,            // Nachnahmegebühr       ID:99888887
		[Description("99888888")] PaymentShippingExtraCharge = 58,      // Zuschlag Zollausschluss
		[Description("99888889")] PaymentRefundPosition = 59,           // Erstattung            ID:99888889
		[Description("99888890")] PaymentFreeShipping = 60,             // Kostenloser Versand

		#endregion // Schnitt 2015_3

		#region Schnitt 2018_5

		// Virtuelle VGC (Online Gutscheine) 2015 - Black-Hawk (aktiv)
		[Description("99999968")] VirtualGiftCard10EuroBlackHawk = 61,
		[Description("99999966")] VirtualGiftCard25EuroBlackHawk = 62,
		[Description("99999965")] VirtualGiftCard50EuroBlackHawk = 63,
		[Description("99999967")] VirtualGiftCard15EuroBlackHawk = 64,

		#endregion // Schnitt 2018_5

		#region Schnitt 2020_5_PaydirektUmstellung

		/// <summary>
		/// Ordinals keep counting on from the previous block. Appending at the end keeps every
		/// existing value stable; inserting a member would shift those after it.
		/// </summary>
		[Description("99999989")] VirtualGiftCard15EuroWunschgutschein = 65,
		[Description("99999988")] VirtualGiftCard20EuroWunschgutschein = 66,
		[Description("99999987")] VirtualGiftCard50EuroWunschgutschein = 67,

		#endregion // Schnitt 2020_5_PaydirektUmstellung
	}
}
