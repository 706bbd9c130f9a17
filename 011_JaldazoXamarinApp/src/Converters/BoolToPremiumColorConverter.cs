/*
 * Colors by a bool flag: true gives the fixed hex color below, while false or null give black;
 * there is no reverse conversion.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace Jaldazo.XamarinApp.Converters
{
    public class BoolToPremiumColorConverter : IValueConverter
    {
    
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if(value == null)
            {
                return Color.Black;
            }
            return (bool)value == true ? Color.FromHex("#0069B4") : Color.Black;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }

}
