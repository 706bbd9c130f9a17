/*
 * Returns true for any non-null value and false for null or an empty string. It behaves like
 * NullToBoolConverter with NullValue left at false.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace Jaldazo.XamarinApp.Converters
{
    /// <summary>
    /// Provides default <see cref="T:Xamarin.Forms.IValueConverter"/> that converts null value to boolean.
    /// </summary>
    public class NullToBoolConverter2 : IValueConverter
    {
        #region IValueConverter implementation 

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is string sValue)
            {
                return string.IsNullOrEmpty(sValue) ? false : true;
            }
            else
            {
                return value == null ? false : true;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // ConvertBack gives null and does not recover the original value.
            return null;
        }

        #endregion
    }
}
