/*
 * Payment card kind; zero, the default, means Credit.
 */
namespace Jaldazo.Utils.Enums
{
	public enum PaymentCardType
	{
		Credit = 0,
		Debit = 1,
	}
}
