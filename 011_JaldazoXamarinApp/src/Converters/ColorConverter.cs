/*
 * Parses a bound color string with the Xamarin.Forms color type converter, so the same names and
 * hex forms as in XAML are accepted; null or empty strings become transparent.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace Jaldazo.XamarinApp.Converters
{
    public class ColorConverter : IValueConverter
    {
        /// <summary>
        /// One parser instance, shared by every call.
        /// </summary>
        private static readonly ColorTypeConverter _conv = new ColorTypeConverter();

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
                return Color.Transparent;

            if (value is string val && string.IsNullOrEmpty(val))
                return Color.Transparent;

            return _conv.ConvertFromInvariantString(value as string);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
