using System;
using System.Globalization;
using System.Linq;
using Jaldazo.Shop.ViewModels;
using Xamarin.Forms;

namespace Jaldazo.XamarinApp.Converters
{
    /// <summary>
    /// The image of a payment method group is its first group image; no group or no image gives
    /// null, so the row shows no image.
    /// </summary>
    public class PaymentMethodToImageConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            switch (value)
            {
                case PaymentMethodGroup group:
                    return group.ImageUrls.FirstOrDefault();
                case PaymentMethodInfo info:
                    return info.ImageUrl;
                default:
                    return null;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
