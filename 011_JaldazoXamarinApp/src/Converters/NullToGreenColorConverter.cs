using System;
using System.Globalization;
using Xamarin.Forms;

namespace Jaldazo.XamarinApp.Converters
{
    /// <summary>
    /// A colour given as a Color or a hex string is used as it is; null or an empty string gives
    /// green, the colour of an available item.
    /// </summary>
    public class NullToGreenColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is Color color)
                return color;
            if (value is string hex && !string.IsNullOrEmpty(hex))
                return Color.FromHex(hex);
            return Color.Green;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
