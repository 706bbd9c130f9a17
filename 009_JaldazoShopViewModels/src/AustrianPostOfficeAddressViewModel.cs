/*
 * Models the AustrianPostOffice address kind. It adds a post number, an office number and id, a
 * reference string, search text, street, house number and title to the base address fields, and
 * each of them raises a change notification. It also holds a collection of further instances of
 * the same type and two commands that outside code assigns. A separate response class wraps only
 * such a collection, with the same notification rule.
 */
using System.Collections.ObjectModel;
using System.Windows.Input;
using Jaldazo.Utils.Enums;

namespace Jaldazo.Shop.ViewModels
{
    public class AustrianPostOfficeAddressViewModel : AddressBaseViewModel
    {
        private string _postNumber;
        private string _postOfficeNumber;
        private string _postOfficeId;
        private string _referenceString;
        private string _searchText;
        private string _street;
        private string _houseNumber;
        private string _title;

        public override AddressTypes Type
        {
            // This is the fixed kind for this class, which the base ToString shows as in "#3
            // (AustrianPostOffice)".
            get { return AddressTypes.AustrianPostOffice; }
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

        public string PostNumber
        {
            get { return _postNumber; }
            set { SetProperty(ref _postNumber, value); }
        }

        public string PostOfficeNumber
        {
            get { return _postOfficeNumber; }
            set { SetProperty(ref _postOfficeNumber, value); }
        }

        public string PostOfficeId
        {
            get { return _postOfficeId; }
            set { SetProperty(ref _postOfficeId, value); }
        }

        /// <summary>
        /// Starts as an empty collection, so bindings can read it before any assignment.
        /// </summary>
        private ObservableCollection<AustrianPostOfficeAddressViewModel> _addresses = new ObservableCollection<AustrianPostOfficeAddressViewModel>();

        public ObservableCollection<AustrianPostOfficeAddressViewModel> Addresses
        {
            get { return _addresses; }
            set
            {
                // Raises the change event only when a different collection instance is assigned.
                // Item additions and removals are reported by the ObservableCollection itself.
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

    public class AustrianPostOfficeAddressResponseViewModel : ViewModelBase
    {
        /// <summary>
        /// Starts empty and notifies only when a different instance is assigned, like the address
        /// class's collection.
        /// </summary>
        private ObservableCollection<AustrianPostOfficeAddressViewModel> _addresses = new ObservableCollection<AustrianPostOfficeAddressViewModel>();

        public ObservableCollection<AustrianPostOfficeAddressViewModel> Addresses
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
