/*
 * Chooses the data template for the address input area from an address type. The type is read from
 * a raw AddressTypes value, an AddressTypeViewModel or an address view model. For the three
 * search-driven types, the shared selected template is shown once the item holds an identifier.
 */
using Jaldazo.Shop.ViewModels;
using Jaldazo.Utils.Enums;
using System;
using Xamarin.Forms;

namespace Jaldazo.XamarinApp.ViewModels
{
    class AddressTypeTemplateSelector : DataTemplateSelector
    {
        public DataTemplate DefaultTemplate { get; set; }
        public DataTemplate PackingStationTemplate { get; set; }
        public DataTemplate PostOfficeTemplate { get; set; }
        public DataTemplate HermesShopTemplate { get; set; }
        public DataTemplate AustrianPackingStationTemplate { get; set; }
        public DataTemplate PackingStationSelectedTemplate { get; set; }
        public DataTemplate AustrianPostOfficeTemplate { get; set; }
        public DataTemplate PostNordServicePointTemplate { get; set; }

        /// <summary>
        /// A search-driven type switches to PackingStationSelectedTemplate only when the item is
        /// that type's address view model with a non-empty identifier. For example, an
        /// AustrianPostOfficeAddressViewModel with an empty PostOfficeId gets
        /// AustrianPostOfficeTemplate, and one with a PostOfficeId gets the selected template. A
        /// raw enum value or an AddressTypeViewModel always gets the search template. An unknown
        /// type returns null.
        /// </summary>
        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            switch (GetAddressType(item))
            {
                case AddressTypes.Default:
                    return DefaultTemplate;

                case AddressTypes.PackingStation:
                    return PackingStationTemplate;

                case AddressTypes.PostOffice:
                    return PostOfficeTemplate;

                case AddressTypes.HermesShop:
                    return HermesShopTemplate;

                case AddressTypes.AustrianPackingStation:
                    if (item is AustrianPackingStationAddressViewModel model && !string.IsNullOrEmpty(model.ReferenceString))
                    {
                        return PackingStationSelectedTemplate;
                    }

                    return AustrianPackingStationTemplate;

                case AddressTypes.AustrianPostOffice:
                    if (item is AustrianPostOfficeAddressViewModel model2 && !string.IsNullOrEmpty(model2.PostOfficeId))
                    {
                        return PackingStationSelectedTemplate;
                    }

                    return AustrianPostOfficeTemplate;

                case AddressTypes.PostNordServicePoint:
                    if (item is PostNordServicePointAddressViewModel model3 && !string.IsNullOrEmpty(model3.ServicePointId))
                    {
                        return PackingStationSelectedTemplate;
                    }

                    return PostNordServicePointTemplate;

                default:
                    return null;
            }
        }

        /// <summary>
        /// The checks run from the most specific input to the most general. Null, or any other
        /// object, gives null, which OnSelectTemplate turns into a null template.
        /// </summary>
        private AddressTypes? GetAddressType(object item)
        {
            if (item is AddressTypes type)
                return type;

            if (item is AddressTypeViewModel addressType)
                return addressType.AddressType;

            if (item is AddressBaseViewModel addressBase)
                return addressBase.Type;

            return null;
        }
    }
}
