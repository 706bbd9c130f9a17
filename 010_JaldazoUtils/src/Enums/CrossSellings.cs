/*
 * Cross-selling kinds by price relation or offer; None is zero.
 */
namespace Jaldazo.Utils.Enums
{
	public enum CrossSellings
	{
		None = 0,
		PriceLower = 1,
		PriceSame = 2,
		PriceHigher = 3,
		Offer = 4,
	}
}
