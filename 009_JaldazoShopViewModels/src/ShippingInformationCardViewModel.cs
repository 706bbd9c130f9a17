/*
 * Bindable state for one shipping status card: header and sub text, a tracking link with its
 * visibility flag, and the ordered, sent and expected delivery dates. It also holds a cancel flag,
 * a card type, the shipping address and a paid-item flag. Every setter hands its backing field and
 * value to SetProperty. The dates are plain strings, so any formatting must be done before they
 * are assigned. ShowTrackingLink is not derived from TrackingLink, so callers set both.
 */
using Newtonsoft.Json;

namespace Jaldazo.Shop.ViewModels
{
    public class ShippingInformationCardViewModel : ViewModelBase
    {
        private string _headerText;

        private string _subText;

        private string _trackingLink;

        private string _orderedDate;

        private string _sentDate;

        private string _expectedDeliveryDate;

        private bool _showTrackingLink;

        private bool _isCanceled;

        private ShippingInformationCardType _shippingInformationCardType;

        private AddressBaseViewModel _shippingAddress;

        /// <summary>
        /// False is also the default for bool; the initializer only makes the start state visible.
        /// </summary>
        private bool _isPaidItemVisible = false;

        public string HeaderText
        {
            get { return _headerText; }
            set
            {
                SetProperty(ref _headerText, value);
            }
        }

        public string SubText
        {
            get { return _subText; }
            set
            {
                SetProperty(ref _subText, value);
            }
        }

        public string TrackingLink
        {
            get { return _trackingLink; }
            set
            {
                SetProperty(ref _trackingLink, value);
            }
        }

        public string OrderedDate
        {
            get { return _orderedDate; }
            set
            {
                SetProperty(ref _orderedDate, value);
            }
        }

        public string SentDate
        {
            get { return _sentDate; }
            set
            {
                SetProperty(ref _sentDate, value);
            }
        }

        public string ExpectedDeliveryDate
        {
            get { return _expectedDeliveryDate; }
            set
            {
                SetProperty(ref _expectedDeliveryDate, value);
            }
        }

        public bool ShowTrackingLink
        {
            get { return _showTrackingLink; }
            set
            {
                SetProperty(ref _showTrackingLink, value);
            }
        }

        public bool IsCanceled
        {
            get { return _isCanceled; }
            set
            {
                SetProperty(ref _isCanceled, value);
            }
        }

        public ShippingInformationCardType ShippingInformationCardType
        {
            get { return _shippingInformationCardType; }
            set
            {
                SetProperty(ref _shippingInformationCardType, value);
            }
        }

        /// <summary>
        /// With Auto, Json.NET writes a $type entry when the runtime address is a subclass of
        /// AddressBaseViewModel. When reading, it uses that entry, so the derived type survives a
        /// round trip.
        /// </summary>
        [JsonProperty(TypeNameHandling = TypeNameHandling.Auto)]
        public AddressBaseViewModel ShippingAddress
        {
            get { return _shippingAddress; }
            set
            {
                SetProperty(ref _shippingAddress, value);
            }
        }

        public bool IsPaidItemVisible
        {
            get { return _isPaidItemVisible; }
            set
            {
                SetProperty(ref _isPaidItemVisible, value);
            }
        }
    }

}
