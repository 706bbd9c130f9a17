/*
 * Parses a comma-separated string such as "8,4" or "1,2,3,4" into a Thickness, and null or
 * non-string values give a zero Thickness.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace Jaldazo.XamarinApp.Converters
{
    class StringToThicknessConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if(value == null)
                return new Thickness();
            
            if(value is string stringValue)
            {
                // Each part is parsed with the current culture, so a comma cannot serve as a
                // decimal separator here. A part that fails to parse becomes 0, so "x,4" gives
                // Thickness(0, 4).
                string[] values = stringValue.Split(',');
                // One part is uniform, two are horizontal,vertical; other missing parts become 0.
                double.TryParse(values[0], out double left);
                if(values.Length == 1)
                    return new Thickness(left);
                double.TryParse(values[1], out double top);
                if(values.Length == 2)
                    return new Thickness(left, top);
                double.TryParse(values.Length > 2 ? values[2] : null, out double right);
                double.TryParse(values.Length > 3 ? values[3] : null, out double bottom);
                // Parts past the fourth are ignored, so "1,2,3,4,5" gives Thickness(1, 2, 3, 4).
                return new Thickness(left, top, right, bottom);
            }

            return new Thickness();
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
