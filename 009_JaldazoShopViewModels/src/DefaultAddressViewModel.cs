/*
 * Models the standard street address kind, adding a street, a house number and an addition to the
 * base fields, plus two joined strings excluded from JSON.
 */
using Jaldazo.Utils.Enums;
using Newtonsoft.Json;

namespace Jaldazo.Shop.ViewModels
{
    public class DefaultAddressViewModel : AddressBaseViewModel
    {
        public DefaultAddressViewModel()
        {
        }

        /// <summary>
        /// Starts true for every new instance. It is a plain auto-property and raises no change
        /// notification.
        /// </summary>
        public bool HouseNumberIsRequired { get; set; } = true;

        private string _street;
        private string _houseNumber;
        private string _addition;

        public override AddressTypes Type
        {
            get { return AddressTypes.Default; }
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

        public string Addition
        {
            get { return _addition; }
            set { SetProperty(ref _addition, value); }
        }

        [JsonIgnore]
        public string StreetAndHouseNumber
        {
            get { return Street + " " + HouseNumber; }
        }

        [JsonIgnore]
        public string GoogleFormattedAddress
        {
            // Joins the parts with commas and no null checks. Street "S", HouseNumber "5",
            // PostCode "P", City "C" and Country "K" give "S, 5, P C, K".
            get { return Street + ", " + HouseNumber + ", " + PostCodeAndCity + ", " + Country; }
        }
    }
}
