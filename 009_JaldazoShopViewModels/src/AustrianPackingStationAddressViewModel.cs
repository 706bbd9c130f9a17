/*
 * Models the AustrianPackingStation address kind. It adds a station number and id, a reference
 * string, search text, street, house number and title to the base address fields, and each of them
 * raises a change notification. It also holds a collection of further instances of the same type
 * and two commands that outside code assigns. A separate response class wraps only such a
 * collection.
 */
using System.Collections.ObjectModel;
using System.Windows.Input;
using Jaldazo.Utils.Enums;

namespace Jaldazo.Shop.ViewModels
{
    public class AustrianPackingStationAddressViewModel : AddressBaseViewModel
    {
        private string _referenceString;
        private string _packStationNumber;
        private string _packStationId;
        private string _searchText;
        private string _street;
        private string _houseNumber;
        private string _title;

        public override AddressTypes Type
        {
            // This is the fixed kind for this class, which the base ToString shows as in "#3
            // (AustrianPackingStation)".
            get { return AddressTypes.AustrianPackingStation; }
        }

        public string ReferenceString
        {
            get { return _referenceString; }
            set { SetProperty(ref _referenceString, value); }
        }

        public string SearchText
        {
            get { return _searchText; }
            set { SetProperty(ref _searchText, value); }
        }

        public string PackStationNumber
        {
            get { return _packStationNumber; }
            set { SetProperty(ref _packStationNumber, value); }
        }

        public string PackStationId
        {
            get { return _packStationId; }
            set { SetProperty(ref _packStationId, value); }
        }

        public string Street
        {
            get { return _street; }
            set { SetProperty(ref _street, value); }
        }

        public string HouseNumber
        {
            get { return _houseNumber; }
            set { SetProperty(ref _houseNumber, value); }
        }

        public string Title
        {
            get { return _title; }
            set { SetProperty(ref _title, value); }
        }
        
        /// <summary>
        /// Starts as an empty collection, so bindings can read it before any assignment.
        /// </summary>
        private ObservableCollection<AustrianPackingStationAddressViewModel> _addresses = new ObservableCollection<AustrianPackingStationAddressViewModel>();

        public ObservableCollection<AustrianPackingStationAddressViewModel> Addresses
        {
            get { return _addresses; }
            set
            {
                // Raises the change event only when a different collection instance is assigned.
                // Adding or removing items is reported by the ObservableCollection itself, not
                // here.
                if (_addresses != value)
                {
                    _addresses = value;
                    RaisePropertyChanged(() => Addresses);
                }
            }
        }

        /// <summary>
        /// Both commands stay null until they are assigned from outside this class.
        /// </summary>
        public ICommand SelectCommand { get; set; }
        public ICommand CancelSelectCommand { get; set; }
    }

    public class AustrianPackingStationAddressResponseViewModel : ViewModelBase
    {
        /// <summary>
        /// Follows the same rules as the address class's collection: it starts empty and notifies
        /// only when the instance is replaced.
        /// </summary>
        private ObservableCollection<AustrianPackingStationAddressViewModel> _addresses = new ObservableCollection<AustrianPackingStationAddressViewModel>();

        public ObservableCollection<AustrianPackingStationAddressViewModel> Addresses
        {
            get { return _addresses; }
            set
            {
                if (_addresses != value)
                {
                    _addresses = value;
                    RaisePropertyChanged(() => Addresses);
                }
            }
        }
    }
}
