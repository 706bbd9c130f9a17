/*
 * Represents a PostNord service point address with display details (distance, opening hours,
 * description, title), a street and house number, and the ServicePointId that its validator
 * requires. The same type also carries a search text, a list of further service points of the same
 * type, and two commands assigned from outside. Each string property goes through the base
 * SetProperty helper.
 */
using System.Collections.ObjectModel;
using System.Windows.Input;
using Jaldazo.Utils.Enums;

namespace Jaldazo.Shop.ViewModels
{
    public class PostNordServicePointAddressViewModel : AddressBaseViewModel
    {
        private string _distanceFromHome;
        private string _openingHours;
        private string _description;
        private string _searchText;
        private string _servicePointId;

        private string _street;
        private string _houseNumber;
        private string _title;
        

        public override AddressTypes Type => AddressTypes.PostNordServicePoint;

        public string DistanceFromHome
        {
            get => _distanceFromHome;
            set => SetProperty(ref _distanceFromHome, value);
        }

        public string OpeningHours
        {
            get => _openingHours;
            set => SetProperty(ref _openingHours, value);
        }

        public string Description
        {
            get => _description;
            set => SetProperty(ref _description, value);
        }

        public string ServicePointId
        {
            get => _servicePointId;
            set => SetProperty(ref _servicePointId, value);
        }

        public string Street
        {
            get => _street;
            set => SetProperty(ref _street, value);
        }

        public string Title 
        {
            get => _title;
            set => SetProperty(ref _title, value);
        }

        public string HouseNumber 
        {
            get => _houseNumber;
            set => SetProperty(ref _houseNumber, value);
        }

        /// <summary>
        /// Built on every read by joining with one space. Street "Storgatan" and HouseNumber "12"
        /// give "Storgatan 12"; a null Street gives " 12" because null concatenates as empty.
        /// </summary>
        public string StreetAndHouseNumber => Street + " " + HouseNumber;

        public string SearchText
        {
            get => _searchText;
            set => SetProperty(ref _searchText, value);
        }

        /// <summary>
        /// Assigned from outside; nothing in this class sets or invokes either command.
        /// </summary>
        public ICommand SelectCommand { get; set; }

        public ICommand CancelSelectCommand { get; set; }

        /// <summary>
        /// Starts as an empty collection rather than null. The setter raises PropertyChanged only
        /// when a different collection instance is assigned; adding or removing items is reported
        /// by the collection's own change events instead.
        /// </summary>
        private ObservableCollection<PostNordServicePointAddressViewModel> _addresses = new();
        public ObservableCollection<PostNordServicePointAddressViewModel> Addresses
        {
            get => _addresses;

            set
            {
                if (_addresses != value)
                {
                    _addresses = value;
                    RaisePropertyChanged(nameof(Addresses));
                }
            }
        }
    }
}
