/*
 * Turns an AddressTypes value into an image resource name for a one-way Xamarin.Forms binding;
 * only the Default type's name depends on the ForAddressList flag set on the converter instance.
 */
namespace Jaldazo.XamarinApp
{
    using Jaldazo.Utils.Enums;
    using System;
    using System.Globalization;

    using Xamarin.Forms;

    internal sealed class AddressTypeImageConverter : IValueConverter
    {
        public bool ForAddressList { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Unboxing cast: a null value or one of another type throws instead of returning null.
            AddressTypes addressType = (AddressTypes)value;

            switch (addressType)
            {
                case AddressTypes.Default:
                    return (ForAddressList) ? "address2" : "address_box";

                case AddressTypes.PackingStation:
                case AddressTypes.PostOffice:
                    return "dhl";

                case AddressTypes.HermesShop:
                    return "hermes";

                // Both Austrian carrier types share one icon.
                case AddressTypes.AustrianPackingStation:
                case AddressTypes.AustrianPostOffice:
                    return "postat";

                case AddressTypes.PostNordServicePoint:
                    return "postnord";
            }

            // Unlisted address types yield null, so no image name.
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Binding.DoNothing;
        }
    }
}
