/*
 * Carries an order together with the ids of the user's default shipping and billing addresses.
 * Both setters return early when the value is unchanged, and otherwise store it and raise
 * PropertyChanged, so bound views refresh only on real changes.
 */
using Jaldazo.Shop.ViewModels.Api;

namespace Jaldazo.Shop.ViewModels
{
    public class DefaultAddressesViewModel : ViewModelBase
    {
        private int? _defaultShippingUserAddress;
        private int? _defaultBillingUserAddress;

        public ApiOrder Order { get; set; }

        public int? DefaultShippingUserAddress
        {
            get { return _defaultShippingUserAddress; }
            set
            {
                if (_defaultShippingUserAddress == value)
                    return;

                _defaultShippingUserAddress = value;
                // The name is a literal string, so it must be kept equal to the property name if
                // the property is renamed.
                RaisePropertyChanged("DefaultShippingUserAddress");
            }
        }

        public int? DefaultBillingUserAddress
        {
            get { return _defaultBillingUserAddress; }
            set
            {
                if (_defaultBillingUserAddress == value)
                    return;

                _defaultBillingUserAddress = value;
                RaisePropertyChanged("DefaultBillingUserAddress");
            }
        }
    }
}
