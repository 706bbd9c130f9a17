/*
 * Turns a DividerType binding value into the Color a divider is drawn with. The Light variants
 * give black and Empty gives default(Color). Every other case gives the same #d9d9d9 grey: null, a
 * value of another type, and enum members not listed here, such as EmptyWithLight.
 */
using System;
using System.Globalization;
using Jaldazo.Shop.ViewModels;
using Xamarin.Forms;

namespace Jaldazo.XamarinApp.Converters
{
    public class DividerColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if(value == null)
                return Color.FromHex("#d9d9d9");

            if(value is DividerType type)
            {
                switch(type)
                {
                    case DividerType.Empty:
                        // Empty yields the zero-initialised Color struct rather than a hex colour.
                        return default(Color);
                    case DividerType.Light:
                    case DividerType.LightWithRightMargin:
                    case DividerType.LightWithRightLeftMargin:
                    case DividerType.LightWithLeftMargin:
                        return Color.FromHex("#000000");
                    case DividerType.EmptyWithRightMargin:
                    case DividerType.EmptyWithRightLeftMargin:
                    case DividerType.EmptyWithLeftMargin:
                    default:
                        return Color.FromHex("#d9d9d9");
                }
            }

            return Color.FromHex("#d9d9d9");
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // ConvertBack throws, so only one-way bindings can use this converter.
            throw new NotImplementedException();
        }
    }
}
