/*
 * Sort orders for article lists, each with a German Description label; None (0) is labelled as a
 * prompt rather than an order, and the others run from 1 to 6 without gaps.
 */
using System.ComponentModel;

namespace Jaldazo.Utils.Search
{
	/// <summary>
	/// =============================================================================
	/// SortOrderType
	/// =============================================================================
	/// </summary>
	public enum SortOrderType
	{
		[Description("Sortieren nach")] None = 0,
		[Description("Preis aufsteigend")] PriceAsc = 1, // DE "Sortiert nach Preis aufsteigend" - EN"Sorted by price ascending"
		[Description("Preis absteigend")] PriceDesc = 2,
		[Description("Neuheiten")] News = 3,
		[Description("Reduzierung")] Offers = 4,
		[Description("Beste Bewertung")] BestRated = 5,
		[Description("Am meisten gekauft")] BestSelling = 6,
	}
}
