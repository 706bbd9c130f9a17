/*
 * Checkout path stored as a byte; NotSet (0) is the default.
 */
namespace Jaldazo.Utils.Enums
{
	public enum CheckoutMethods : byte
	{
		NotSet = 0,
		Gigant = 1,  // Gigant (normaler Checkout)
		PayPalExpress = 3,
		AmazonPay  = 4,
		KlarnaKCO_v3 = 5,
	}
}
