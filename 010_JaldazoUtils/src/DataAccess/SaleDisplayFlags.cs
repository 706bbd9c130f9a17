/*
 * Bit flags for how a sale article is shown, combined with bitwise OR; Default (0) means no flag
 * is set.
 */
using System;

namespace Jaldazo.Utils.DataAccess
{
	/// <summary>
	/// =============================================================================
	/// SaleDisplayFlags - Steuert wie/ob ein Angebotsartikel gesondert am Display dargestellt wird.
	/// =============================================================================
	/// </summary>
	[Flags]
	public enum SaleDisplayFlags
	{
		Default = 0,						// = 0

		/// <summary>
		/// Bit value 2 has no member, so NoStrikePrice | NoRedPrice gives 5.
		/// </summary>
		NoStrikePrice = 1,					// 1
		NoRedPrice = 4,						// 4
		NoSalesLabel = 8,					// 8
		NoDiscountPercentage = 16,			// 16
		NotInSalesLists = 32,				// 32
		NoBestPriceLabel = 64,				// 64
		Force30DaysLowPrice = 128,			// 128
		NoRRP = 256,						// 256
	}
}
