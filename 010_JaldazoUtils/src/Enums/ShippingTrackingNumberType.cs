/*
 * Carrier a tracking number belongs to; NotSet is zero.
 */
namespace Jaldazo.Utils.Enums
{
	public enum ShippingTrackingNumberType
	{
		NotSet = 0,
		DHL = 1,
		PostAT = 2,
	}
}
