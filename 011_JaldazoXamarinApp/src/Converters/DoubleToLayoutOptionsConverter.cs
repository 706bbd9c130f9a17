using System;
using System.Globalization;
using Xamarin.Forms;

namespace Jaldazo.XamarinApp.Converters
{
    /// <summary>
    /// Positive numbers centre the element; zero, negatives and unparsable text fill instead.
    /// </summary>
    public class DoubleToLayoutOptionsConverter : IValueConverter
    {
        #region IValueConverter implementation

        public object Convert (object value, Type targetType, object parameter, CultureInfo culture)
        {
            double number;
            // Parses the text form so that ints, strings and doubles all work. A null value fails
            // the parse and fills.
            if (double.TryParse (value?.ToString (), out number) && number > 0)
                return LayoutOptions.CenterAndExpand;

            return LayoutOptions.FillAndExpand;
        }

        public object ConvertBack (object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
        #endregion
    }
}
