/*
 * Holds the data shared by every address kind: names, post code, city, country, phone and the
 * default billing and shipping flags, with a change notification on each setter. Each subclass
 * fixes its address kind through the abstract Type, and AddressViewModelValidator reads these
 * properties. Derived display strings are computed on every read and marked JsonIgnore, so
 * Newtonsoft serialization writes only the stored fields. SetCountry sets CountryCode and the
 * Country display name together from one entry.
 */
using Jaldazo.Shop.ViewModels.Validation;
using Jaldazo.Utils.Enums;
using FluentValidation;
using Newtonsoft.Json;
using Jaldazo.Shop.ViewModels.Localization;

namespace Jaldazo.Shop.ViewModels
{
    public abstract class AddressBaseViewModel : SelectableItemViewModel
    {
        private int _id;
        private string _forename;
        private string _name;
        private string _postCode;
        private string _city;
        private string _country;
        private CountryCode _countryCode;
        private string _phone;
        private bool _isGuest;
        private bool _isDefaultBillingAddress;
        private bool _isDefaultShippingAddress;
        private string _compactFormat;
        private string _defaultFormat;

        public int Id
        {
            get { return _id; }
            set { SetProperty(ref _id, value); }
        }

        /// <summary>
        /// Each concrete subclass returns a fixed value, so the kind of an address comes from its
        /// class, not from stored data.
        /// </summary>
        public abstract AddressTypes Type { get; }

        public string Forename
        {
            get { return _forename; }
            set { SetProperty(ref _forename, value); }
        }

        public string Name
        {
            get { return _name; }
            set { SetProperty(ref _name, value); }
        }

        [JsonIgnore]
        public string FullName
        {
            get
            {
                if (!string.IsNullOrEmpty(Forename) && !string.IsNullOrEmpty(Name))
                    return Forename + " " + Name;

                if (!string.IsNullOrEmpty(Name))
                    return Name;

                if (!string.IsNullOrEmpty(Forename))
                    return Forename;

                return string.Empty;
            }
        }

        public string PostCode
        {
            get { return _postCode; }
            set { SetProperty(ref _postCode, value); }
        }

        public string City
        {
            get { return _city; }
            set { SetProperty(ref _city, value); }
        }

        [JsonIgnore]
        public string PostCodeAndCity
        {
            get { return PostCode + " " + City; }
        }

        public string Country
        {
            get { return _country; }
            set { SetProperty(ref _country, value); }
        }

        public CountryCode CountryCode
        {
            get { return _countryCode; }
            set { SetProperty(ref _countryCode, value); }
        }

        public string Phone
        {
            get { return _phone; }
            set { SetProperty(ref _phone, value); }
        }

        public bool IsGuest
        {
            get { return _isGuest; }
            set { SetProperty(ref _isGuest, value); }
        }

        public bool IsDefaultBillingAddress
        {
            get { return _isDefaultBillingAddress; }
            set
            {
                // The value is compared by hand before it is assigned, so the change event fires
                // only when the flag actually flips.
                if (_isDefaultBillingAddress != value)
                {
                    _isDefaultBillingAddress = value;
                    RaisePropertyChanged(() => IsDefaultBillingAddress);
                }
            }
        }

        public bool IsDefaultShippingAddress
        {
            get { return _isDefaultShippingAddress; }
            set
            {
                if (_isDefaultShippingAddress != value)
                {
                    _isDefaultShippingAddress = value;
                    RaisePropertyChanged(() => IsDefaultShippingAddress);
                }
            }
        }

        public string CompactFormat
        {
            get { return _compactFormat; }
            set
            {
                if (_compactFormat != value)
                {
                    _compactFormat = value;
                    RaisePropertyChanged(() => CompactFormat);
                }
            }
        }

        public string DefaultFormat
        {
            get { return _defaultFormat; }
            set
            {
                if (_defaultFormat != value)
                {
                    _defaultFormat = value;
                    RaisePropertyChanged(() => DefaultFormat);
                }
            }
        }

        public void SetCountry(ConfigData<string> country)
        {
            // The Id is upper-cased before parsing, so an Id of "at" is looked up as "AT".
            // Enum.Parse throws ArgumentException when no CountryCode member matches, and a null
            // Id throws before parsing. CountryCode is assigned first, so a failed parse leaves
            // both properties unchanged.
            CountryCode = (CountryCode) System.Enum.Parse(typeof(CountryCode), country.Id.ToUpperInvariant());
            Country = country.Name;
        }

        public override string ToString()
        {
            // Builds text such as "#7 (Default)" from the Id and the address kind.
            return string.Format("#{0} ({1})", Id, Type);
        }
    }
}
