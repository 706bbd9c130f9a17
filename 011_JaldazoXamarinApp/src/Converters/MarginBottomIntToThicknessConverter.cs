using System;
using System.Globalization;
using Xamarin.Forms;

namespace Jaldazo.XamarinApp.Converters
{
    /// <summary>
    /// A bottom margin in units becomes a Thickness with only that bottom side, e.g. room above
    /// soft navigation keys.
    /// </summary>
    public class MarginBottomIntToThicknessConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is int bottom ? new Thickness(0, 0, 0, bottom) : default(Thickness);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
