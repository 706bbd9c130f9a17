/*
 * Row data for one order in an order list, with totals, dates, addresses and a derived display
 * status. Setting ReturnState, OrderStatuts, OrderSent, ShippingAddress or TrackingLink reruns
 * SetFields. SetFields recomputes StatusText, OrderStateColor, DeliveryStateIcon and StateBox, and
 * for shipped orders also ShowTrackingLink, from the current values. SetFields reads all of these
 * inputs, so the derived fields reflect whichever was assigned last; during deserialization they
 * settle only once every input has been set. ShippingDate is an estimate derived from OrderSent
 * and the country of the shipping address.
 */
using System;
using Jaldazo.BL.DataAccess.Domain;
using Jaldazo.Utils.Enums;
using Newtonsoft.Json;

namespace Jaldazo.Shop.ViewModels
{
    public class OrdersOverviewViewModel : RowBaseViewModel
    {
        private ReturnState _returnState;
        private OrderState _orderStatuts;
        private DateTime? _orderSent;
        private string _trackingLink;
        private AddressBaseViewModel _shippingAddress;

        /// <summary>
        /// A return state wins over the order state.
        /// </summary>
        private void SetFields()
        {
            // Return states are checked first and each of them returns early, so a returned order
            // shows as returned whatever its order state is. Any other return state falls through
            // to the order state switch.
            switch (ReturnState)
            {
                case ReturnState.PartReturn:
                    StatusText = LanguageService.GetTranslation("OrdersOverviewViewModels_SetFields_PartlyReturned");
                    OrderStateColor = "#daeed7";
                    DeliveryStateIcon = "partly_retourned";
                    StateBox = StateBox.PartlyReturned;
                    return;
                case ReturnState.WholeReturn:
                    StatusText = LanguageService.GetTranslation("OrdersOverviewViewModels_SetFields_Returned");
                    OrderStateColor = "#daeed7";
                    DeliveryStateIcon = "returned";
                    StateBox = StateBox.Returned;
                    return;
            }

            switch (OrderStatuts)
            {
                case OrderState.Offen:
                    StatusText = LanguageService.GetTranslation("OrdersOverviewViewModels_SetFields_Ordered");
                    OrderStateColor = "#6db324";
                    DeliveryStateIcon = "document";
                    StateBox = StateBox.Ordered;
                    return;
                // Offen, Bezahlt and Versandbereit all map to StateBox.Ordered and differ only in
                // text, color and icon.
                case OrderState.Bezahlt:
                    StatusText = LanguageService.GetTranslation("OrdersOverviewViewModels_SetFields_Paid");
                    OrderStateColor = "#bbd8de";
                    DeliveryStateIcon = "Bezahlt";
                    StateBox = StateBox.Ordered;
                    return;
                case OrderState.Versandbereit:
                    StatusText = LanguageService.GetTranslation("OrdersOverviewViewModels_SetFields_Ready");
                    OrderStateColor = "#fe5695";
                    DeliveryStateIcon = "ready_for_delivery";
                    StateBox = StateBox.Ordered;
                    return;
                // Both cancellation states share one display.
                case OrderState.AbbruchDurchKunde:
                case OrderState.AbbruchDurchInhaber:
                    StatusText = LanguageService.GetTranslation("OrdersOverviewViewModels_SetFields_Canceled");
                    OrderStateColor = "#c32f40";
                    DeliveryStateIcon = "close";
                    StateBox = StateBox.Canceled;
                    return;
                case OrderState.Versendet:
                case OrderState.Abgeschlossen:
                    // An order counts as delivered once its estimated ShippingDate has passed. If
                    // OrderSent or ShippingAddress is missing, ShippingDate is null and the order
                    // shows as in transit. Example: sent on day 1 to a "de" address gives
                    // ShippingDate day 4, so from day 4 on it shows as delivered.
                    if (ShippingDate.HasValue && ShippingDate.Value <= DateTime.Now)
                    {
                        OrderStateColor = "#6db324";
                        StatusText = LanguageService.GetTranslation("OrdersOverviewViewModels_SetFields_Delivered");
                        DeliveryStateIcon = "delivered";
                        StateBox = StateBox.Arrived;
                        return;
                    }

                    OrderStateColor = "#232321";
                    // Only this in-transit branch writes ShowTrackingLink; it is true when
                    // TrackingLink is non-empty.
                    ShowTrackingLink = !string.IsNullOrEmpty(TrackingLink);
                    StatusText = LanguageService.GetTranslation("OrdersOverviewViewModels_SetFields_Transit");
                    DeliveryStateIcon = "transport";
                    // Only a shipping address of type Default gives Sent. A null address or any
                    // other type gives SentExternalPostShop.
                    if (ShippingAddress != null && ShippingAddress.Type == AddressTypes.Default)
                    {
                        StateBox = StateBox.Sent;
                        return;
                    }

                    StateBox = StateBox.SentExternalPostShop;
                    return;
                // Reached for any order state not listed above, once no return state has matched.
                default:
                    // The default branch leaves StateBox unchanged.
                    OrderStateColor = "#c1dcd3";
                    StatusText = LanguageService.GetTranslation("OrdersOverviewViewModels_SetFields_Process");
                    // The icon name is set to an empty string, not to null.
                    DeliveryStateIcon = "";
                    return;
            }
        }

        public string[] PositionImageUrls { get; set; }

        public StateBox StateBox { get; set; }

        public string FormattedTotal { get; set; }

        public int ArticlesCount { get; set; }

        /// <summary>
        /// The translation serves as a format string, with the article count as its first argument.
        /// </summary>
        public string FormattedArticlesCount => string.Format(LanguageService.GetTranslation("OrdersOverviewViewModels_SetFields_Article"), ArticlesCount);

        public string FormattedRunningNumber => string.Format(LanguageService.GetTranslation("OrdersOverviewViewModels_SetFields_Number"), RunningNumber);

        public string FormattedOrderDate
        {
            get
            {
                // A missing OrderDate is formatted as DateTime's default value rather than as
                // empty text. The date uses the current culture's short date pattern.
                string text = string.Format(LanguageService.GetTranslation("OrdersOverviewViewModels_SetFields_From"), OrderDate.GetValueOrDefault().ToShortDateString());
                // The shipping part is appended only when OrderSent is set.
                if (OrderSent.HasValue)
                {
                    text += string.Format(LanguageService.GetTranslation("OrdersOverviewViewModels_SetFields_Shipping"), OrderSent.GetValueOrDefault().ToShortDateString());
                }

                return text;
            }
        }

        public bool ShowTrackingLink { get; set; }

        public string TrackingLink
        {
            get => _trackingLink;
            set
            {
                // The value is stored before SetFields runs, because the in-transit branch reads
                // TrackingLink to set ShowTrackingLink.
                _trackingLink = value;
                SetFields();
            }
        }

        public string StatusText { get; set; }

        public string OrderStateColor { get; set; }

        public string DeliveryStateIcon { get; set; }

        public ReturnState ReturnState
        {
            get => _returnState;
            set
            {
                _returnState = value;
                SetFields();
            }
        }

        public String CurrencyCode { get; }

        public decimal CashOnDeliverValue { get; set; }

        public decimal CouponValue { get; set; }

        public decimal ExpressValue { get; set; }

        public decimal PendingPayWithBonusPointsValue { get; set; }

        public decimal PendingPayWithCouponCardAccountValue { get; set; }

        public decimal PositionsTotal { get; set; }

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

        public int RunningNumber { get; set; }

        public int IdUser { get; set; }

        public int IdOrder { get; set; }

        public int? IdCoupon { get; set; }

        public DateTime? OrderDate { get; set; }

        public DateTime? OrderSent
        {
            get => _orderSent;
            set
            {
                // ShippingDate depends on OrderSent, so the choice between delivered and in
                // transit is recomputed here.
                _orderSent = value;
                SetFields();
            }
        }

        /// <summary>
        /// Left out of JSON; the value is recomputed on each read from OrderSent and
        /// ShippingAddress.
        /// </summary>
        [JsonIgnore]
        public DateTime? ShippingDate
        {
            get
            {
                if (!OrderSent.HasValue)
                {
                    return null;
                }

                if (ShippingAddress == null)
                {
                    return null;
                }

                // The country is lowercased first, so "de" and "DE" both add 3 days and any other
                // country adds 6.
                int days = ShippingAddress.Country.ToLower() == "de" ? 3 : 6;
                return OrderSent.GetValueOrDefault().AddDays(days);
            }
        }

        public String TrackingNumber { get; set; }

        public decimal ClearPrice { get; set; }
        public decimal Discount { get; set; }
        public decimal ShippingCosts { get; set; }

        public OrderState OrderStatuts
        {
            get => _orderStatuts;
            set
            {
                _orderStatuts = value;
                SetFields();
            }
        }

        [JsonProperty(TypeNameHandling = TypeNameHandling.Auto)]
        public AddressBaseViewModel ShippingAddress
        {
            get => _shippingAddress;
            set
            {
                // Both the address type and, through ShippingDate, its country feed SetFields, so
                // a new address can change StateBox and the delivered check.
                _shippingAddress = value;
                SetFields();
            }
        }

        [JsonProperty(TypeNameHandling = TypeNameHandling.Auto)]
        public AddressBaseViewModel BillingAddress { get; set; }

        public bool CanReturnWholeOrder { get; set; }

        public ShippingProviderType? ShippingProviderType { get; set; }
    }
}
