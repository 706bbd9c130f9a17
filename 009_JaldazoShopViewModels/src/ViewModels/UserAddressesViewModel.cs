/*
 * Flat summary of one user address. It holds an id, an address type, forename and name, street,
 * post code, city, country and a default-shipping flag. Each setter goes through the base
 * SetProperty helper. Type uses the same AddressTypes enum that the address view models report,
 * such as HermesShop or PackingStation.
 */
using Jaldazo.Shop.ViewModels;
using Jaldazo.Utils.Enums;
using System;

namespace Jaldazo.Shop.ViewModels.ViewModels
{
    public class UserAddressesViewModel : ViewModelBase
    {
        private int _id;
        private string _foreName;
        private string _name;
        private string _street;
        private string _city;
        private string _country;
        private string _postCode;
        private bool _isDefaultShippingAddress;
        private AddressTypes _type;

        public int Id
        {
            get => _id;
            set => SetProperty(ref _id, value);
        }

        public AddressTypes Type
        {
            get => _type;
            set => SetProperty(ref _type, value);
        }
        
        public string Forename
        {
            get => _foreName;
            set => SetProperty(ref _foreName, value);
        }

        public string Name
        {
            get => _name;
            set => SetProperty(ref _name, value);
        }

        public string PostCode
        {
            get => _postCode;
            set => SetProperty(ref _postCode, value);
        }

        public string Street
        {
            get => _street;
            set => SetProperty(ref _street, value);
        }

        public string City
        {
            get => _city;
            set => SetProperty(ref _city, value);
        }

        public string Country
        {
            get => _country;
            set => SetProperty(ref _country, value);
        }

        /// <summary>
        /// Backed by _isDefaultShippingAddress; the property name is spelled differently from its
        /// field, and anything referring to it by name must use this exact spelling.
        /// </summary>
        public bool isDefaultShippinAddress
        {
            get => _isDefaultShippingAddress;
            set => SetProperty(ref _isDefaultShippingAddress, value);
        }
    }
}
