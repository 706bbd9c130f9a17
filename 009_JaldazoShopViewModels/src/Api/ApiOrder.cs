using Jaldazo.BL.DataAccess.Domain;

namespace Jaldazo.Shop.ViewModels.Api
{
    /// <summary>
    /// The app's current order (the cart) with its totals, sent with each order request and sent
    /// back by the shop with the new state.
    /// </summary>
    public class ApiOrder : OrderViewModel
    {
        public int IdLanguage { get; set; }

        public AvailablePayments PaymentMethod { get; set; }

        public ShippingProviderType? ShippingProvider { get; set; }

        /// <summary>
        /// Null until a shipping address is chosen.
        /// </summary>
        public int? IdShippingUserAddress { get; set; }

        /// <summary>
        /// A coupon code entered but not yet redeemed.
        /// </summary>
        public string PendingCouponCode { get; set; }

        public bool ContainsPremiumSubscription { get; set; }
    }

    /// <summary>
    /// Asks for a return of the order, for the reason chosen.
    /// </summary>
    public class ApiCreateReturn
    {
        public int IdOrder { get; set; }
        public int IdReason { get; set; }
    }
}
