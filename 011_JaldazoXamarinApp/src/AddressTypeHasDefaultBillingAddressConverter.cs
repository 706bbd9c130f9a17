/*
 * Reports, for a one-way Xamarin.Forms binding, whether an address type can be a billing address.
 * It accepts either an AddressTypes value or an AddressTypeViewModel, and both go through
 * CanBeBillingAddress.
 */
namespace Jaldazo.XamarinApp
{
    using Jaldazo.Shop.ViewModels;
    using Jaldazo.Utils.Enums;
    using System;
    using System.Globalization;

    using Xamarin.Forms;

    internal sealed class AddressTypeHasDefaultBillingAddressConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is AddressTypes addressType)
            {
                return addressType.CanBeBillingAddress();
            }

            if (value is AddressTypeViewModel viewModel)
            {
                return viewModel.AddressType.CanBeBillingAddress();
            }

            // Null or a value of any other type falls through to true.
            return true;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Binding.DoNothing;
        }
    }
}
