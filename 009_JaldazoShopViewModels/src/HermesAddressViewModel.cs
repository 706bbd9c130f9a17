/*
 * Address view model for a Hermes shop delivery. It holds a street and a parcel shop number and
 * reports HermesShop as its address type.
 */
using Jaldazo.Utils.Enums;

namespace Jaldazo.Shop.ViewModels
{
    public class HermesAddressViewModel : AddressBaseViewModel
    {
        private string _street;
        private string _paketShopNumber;
        public override AddressTypes Type => AddressTypes.HermesShop;

        public string Street
        {
            get => _street;
            // Raises PropertyChanged only when the new string differs, so assigning the same value
            // twice notifies once.
            set
            {
                if (_street != value)
                {
                    _street = value;
                    RaisePropertyChanged(nameof(Street));
                }
            }
        }

        public string PaketShopNumber
        {
            get => _paketShopNumber;
            set
            {
                if (_paketShopNumber != value)
                {
                    _paketShopNumber = value;
                    RaisePropertyChanged(nameof(PaketShopNumber));
                }
            }
        }
    }
}
