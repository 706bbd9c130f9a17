/*
 * Address view model for post-office delivery. It stores a post number and a post office number
 * through the base SetProperty helper and reports PostOffice as its address type.
 */
using System;
using Jaldazo.Utils.Enums;
using Jaldazo.Utils.Extensions;

namespace Jaldazo.Shop.ViewModels
{
    public class PostOfficeAddressViewModel : AddressBaseViewModel
    {
        private string _postNumber;
        private string _postOfficeNumber;
   
        public override AddressTypes Type => AddressTypes.PostOffice;

        public string PostNumber
        {
            get => _postNumber;
            set => SetProperty(ref _postNumber, value);
        }

        public string PostOfficeNumber
        {
            get => _postOfficeNumber;
            set => SetProperty(ref _postOfficeNumber, value);
        }

    }
}
