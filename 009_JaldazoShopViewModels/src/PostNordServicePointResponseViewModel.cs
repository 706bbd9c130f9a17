/*
 * Wraps a collection of PostNord service point view models that starts empty. It raises
 * PropertyChanged for Addresses only when a different collection instance is assigned.
 */
using System.Collections.ObjectModel;

namespace Jaldazo.Shop.ViewModels
{
    public class PostNordServicePointResponseViewModel : ViewModelBase
    {
        private ObservableCollection<PostNordServicePointAddressViewModel> _addresses = new();
        public ObservableCollection<PostNordServicePointAddressViewModel> Addresses
        { 
            get => _addresses;

            set
            {
                if(_addresses != value)
                {
                    _addresses = value;
                    RaisePropertyChanged(nameof(Addresses));
                }
            }
        }
    }
}
