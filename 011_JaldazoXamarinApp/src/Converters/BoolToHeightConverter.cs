/*
 * Maps a bool to a height request: true collapses it to 0, while false or null give -1, the
 * Xamarin.Forms value for no explicit size request.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace Jaldazo.XamarinApp.Converters
{
    public class BoolToHeightConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if(value == null)
            {
                return -1;
            }
            var show = (bool)value;

            return show ? 0 : -1;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
