/*
 * Lets only the Default address type count as a billing address.
 */
namespace Jaldazo.Utils.Enums
{
    public static class AddressTypesExtensions
    {
        public static bool CanBeBillingAddress(this AddressTypes addressType)
        {
            return addressType == AddressTypes.Default;
        }
    }
}
