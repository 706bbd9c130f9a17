using System.ComponentModel;

namespace Jaldazo.Utils.Search
{
	/// <summary>
	/// =============================================================================
	/// SearchMode
	/// =============================================================================
	/// </summary>
// ReSharper disable once IdentifierTypo
	public enum SearchMode
	{
		/// <summary>
		/// Zero is Default, so an unset mode runs the search without an offer filter.
		/// </summary>
		[Description("Default")] Default = 0, // 18.01.2016 - Menupunkt Raw-Search ohne Angebots-Filter
		[Description("Angebote")] Offers = 1,
		[Description("Neuheiten")] NewProducts = 2,
		[Description("2. Kategorie")] SecondCategory = 3,
		[Description("Hersteller")] Category = 4,
		[Description("Suche")] Search = 5,
// ReSharper disable once InconsistentNaming
		Click = 6,
		ArticleDetail = 7,
		SalesCampaign = 8,
		OrderStep = 10,
		Blocked = 11,
		Order = 12,
		[Description("NoSale")] NonOffers = 15,
		Suggest = 16,
		GiftSets = 17,
		Premium = 18,
		FlashSale = 19,
		CustomSearch = 100,
		ArticleIds = 101,
		VariationIdsIds = 102,
		NewProductsByCategory = 103,
		VariationFilter = 104,
		AllAvailable = 105,

        // 2019-01-19 - Abgleich zwischen Suchprotokoll und Aufruf des Angebots - kleines Angebot !!!
        [Description("Discount25")] Discount = 120,

        BundleDeals = 121,
		AppLink = 122,
	}
}
