/*
 * Request model pairing an ApiOrder with an address view model. Address raises PropertyChanged
 * only when a different instance is assigned, and its runtime type decides which validator
 * applies.
 */
using Jaldazo.Shop.ViewModels.Api;

namespace Jaldazo.Shop.ViewModels
{
    public class RegisterAddressViewModel : ViewModelBase
    {
        private AddressBaseViewModel _address;

        public ApiOrder Order { get; set; }

        public AddressBaseViewModel Address
        {
            get => _address;
            set
            {
                if (_address != value)
                {
                    _address = value;
                    RaisePropertyChanged(nameof(Address));
                }
            }
        }
    }
}
