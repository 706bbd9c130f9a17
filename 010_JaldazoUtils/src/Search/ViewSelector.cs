/*
 * Combinable view filters with German Description labels; values start at 1, so zero means no view
 * is selected and Default is a bit of its own, e.g. Default | Offers is 9.
 */
using System;
using System.ComponentModel;

namespace Jaldazo.Utils.Search
{
	/// <summary>
	/// =============================================================================
	/// ViewSelector
	/// =============================================================================
	/// </summary>
	[Flags]
	public enum ViewSelector
	{
		[Description("Standard")]			Default = 1,
		[Description("Top 10")]				Top10 = 2,
		[Description("Neuheiten")]			News = 4,
		[Description("Angebote")]			Offers = 8,
		[Description("Spezial")]			SpecialCategory = 16,
		[Description("Naturkosmetik")]		NaturalCosmetics = 32,
        [Description("Sortiment")]          NonOffers = 64, // 2013-02-20 - MenuItem Wertvolle Raritäten (NoSale)
    }
}
