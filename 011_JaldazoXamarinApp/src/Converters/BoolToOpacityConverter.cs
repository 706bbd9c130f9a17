/*
 * Turns a bool into an opacity: true dims to 0.4, while false or any non-bool value stays fully
 * opaque at 1; converting back passes the value through unchanged.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace Jaldazo.XamarinApp.Converters
{
    public class BoolToOpacityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is bool)
            {
                bool show = (bool)value;
                return show ? 0.4 : (object)1;
            }
            return 1;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }
    }
}
