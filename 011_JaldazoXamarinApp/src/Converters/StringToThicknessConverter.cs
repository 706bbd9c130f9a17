using System;
using System.Globalization;
using Xamarin.Forms;

namespace Jaldazo.XamarinApp.Converters
{
    /// <summary>
    /// Expects "left,top,right,bottom". Parts that fail to parse become 0.
    /// </summary>
    class StringToThicknessConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if(value == null)
                return new Thickness();
            
            if(value is string stringValue)
            {
                string[] values = stringValue.Split(',');
                // Fewer than four parts throws an out-of-range exception.
                double.TryParse(values[0], out double left);
                double.TryParse(values[1], out double top);
                double.TryParse(values[2], out double right);
                double.TryParse(values[3], out double bottom);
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
