/*
 * Describes one address kind offered for selection, with shipping option flags, its allowed
 * countries and a selectable list of addresses. That list starts empty or is filled from the given
 * sequence.
 */
using System.Collections.Generic;
using Jaldazo.Utils.Enums;

namespace Jaldazo.Shop.ViewModels
{
    public class AddressTypeViewModel : SelectableItemViewModel
    {
        private bool _isGuest;

        public AddressTypeViewModel(IEnumerable<AddressBaseViewModel> addresses)
        {
            // Both constructors create this list, so it is non-null after construction unless it
            // is later replaced through the public setter.
            ShippingAdresses = new SelectableItemsViewModel<AddressBaseViewModel>();
            ShippingAdresses.AddRange(addresses);
        }

        public AddressTypeViewModel()
        {
            ShippingAdresses = new SelectableItemsViewModel<AddressBaseViewModel>();
        }

        public SelectableItemsViewModel<AddressBaseViewModel> ShippingAdresses { get; set; }
        
        public bool IsGuest
        {
            get { return _isGuest; }
            set { SetProperty(ref _isGuest, value); }
        }

        public AddressTypes AddressType { get; set; }

        public string Name { get; set; }

        public bool IsExpressAllowed { get; set; }

        public bool IsMultiPartShippingAllowed { get; set; }
        
        public List<ConfigData<string>> Countries { get; set; }

        /// <summary>
        /// Only the Default kind may serve as a billing address.
        /// </summary>
        public bool CanBeBillingAddress { get { return AddressType == AddressTypes.Default; } }

        public override string ToString()
        {
            return AddressType.ToString();
        }
    }
}
