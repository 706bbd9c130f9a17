/*
 * Turns a DividerType into the Thickness around a divider. The margin variants get 16-unit insets
 * on the left, the right or both sides, and Light and EmptyWithLight get minus 24 on each side.
 * Null, Empty, values of other types and any unlisted member give a zero Thickness.
 */
using System;
using System.Globalization;
using Jaldazo.Shop.ViewModels;
using Xamarin.Forms;

namespace Jaldazo.XamarinApp.Converters
{
    public class DividerMarginConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if(value == null)
                return default(Thickness);

            if(value is DividerType type)
            {
                switch(type)
                {
                    case DividerType.Empty:
                        return default(Thickness);
                    case DividerType.EmptyWithLeftMargin:
                    case DividerType.LightWithLeftMargin:
                        // Thickness arguments run left, top, right, bottom, so this insets only
                        // the left edge.
                        return new Thickness(16, 0, 0, 0);
                    case DividerType.EmptyWithRightMargin:
                    case DividerType.LightWithRightMargin:
                        return new Thickness(0, 0, 16, 0);
                    case DividerType.EmptyWithRightLeftMargin:
                    case DividerType.LightWithRightLeftMargin:
                        return new Thickness(16, 0, 16, 0);
                    case DividerType.Light:
                    case DividerType.EmptyWithLight:
                        // Negative horizontal margins extend the divider 24 units outward on each
                        // side instead of insetting it.
                        return new Thickness(-24, 0, -24, 0);
                }
            }

            return default(Thickness);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
