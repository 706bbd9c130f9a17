/*
 * Tax categories; Standard is zero and NoTax stands apart at 99.
 */
namespace Jaldazo.Utils.Enums
{
	public enum TaxCategory
	{
		// Selection
		Standard = 0,

		FoodSupplements = 1,

		Books = 2,

		Food = 3,

		NoTax = 99,
	}
}
