using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using Jaldazo.BL.DataAccess.Domain;

namespace Jaldazo.Shop.ViewModels
{
    /// <summary>
    /// Order totals and addresses without derived state; positions start as an empty list.
    /// </summary>
    public class OrderViewModel : ViewModelBase
    {
        public OrderViewModel()
        {
            OrderPositions = new List<OrderPositionBaseModel>();
        }

        [JsonProperty(ItemTypeNameHandling = TypeNameHandling.Auto)]
        public IList<OrderPositionBaseModel> OrderPositions { get; set; }

        /// <summary>
        /// This property has no setter and is never assigned here, so it stays null.
        /// </summary>
        public String CurrencyCode { get; }

        public decimal CashOnDeliverValue { get; set; }

        public decimal CouponValue { get; set; }

        public decimal ExpressValue { get; set; }

        public decimal PendingPayWithBonusPointsValue { get; set; }

        public decimal PendingPayWithCouponCardAccountValue { get; set; }

        // von GD geholt bzw berechnet
        public decimal PositionsTotal { get; set; }

        // vom webshop
        public decimal RemainingFreeShipping { get; set; }

        public decimal SavingsToClearPrice { get; set; }
        public decimal Shipping { get; set; }

        public decimal ToPay { get; set; }
        public decimal Total { get; set; }

        /// <summary>
        /// Always equal to Total.
        /// </summary>
        public decimal TotalStarred => Total;

        public decimal UsedAssets { get; set; }

        public bool HasFreeIncentive { get; set; }

        // der GD nummer, er ist nicht unbedingt gut da er nur teilweise unique ist
        public int RunningNumber { get; set; }

        public int IdUser { get; set; }

        public int? IdCoupon { get; set; }

        // wann die order erstellt worden ist
        public DateTime? OrderDate { get; set; }

        // von GD, datum wann die order abgeschickt worden ist
        public DateTime? ShippingDate { get; set; }

        // nur falls die order verschickt worden ist
        public String TrackingNumber { get; set; }

        public decimal ClearPrice { get; set; }
        public decimal Discount { get; set; }
        public decimal ShippingCosts { get; set; }
        public OrderState OrderStatuts { get; set; }

        [JsonProperty(TypeNameHandling = TypeNameHandling.Auto)]
        public AddressBaseViewModel ShippingAddress { get; set; }

        [JsonProperty(TypeNameHandling = TypeNameHandling.Auto)]
        public AddressBaseViewModel BillingAddress { get; set; }
    }
}
