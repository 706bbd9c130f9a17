/*
 * Address view model for packing-station delivery. It stores a post number and a station number
 * through the base SetProperty helper and reports PackingStation as its type.
 */
using System;
using Jaldazo.Utils.Enums;


namespace Jaldazo.Shop.ViewModels
{
    public class PackingStationAddressViewModel : AddressBaseViewModel
    {
        private string _postNumber;
        private string _packStationNumber;

        public override AddressTypes Type => AddressTypes.PackingStation;

        public string PostNumber
        {
            get => _postNumber;
            set => SetProperty(ref _postNumber, value);
        }

        public string PackStationNumber
        {
            get => _packStationNumber;
            set => SetProperty(ref _packStationNumber, value);
        }

    }
}
