/*
 * Turns a bound value into a bool, where null and the empty string both count as missing.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace Jaldazo.XamarinApp.Converters
{
    /// <summary>
    /// Provides default <see cref="T:Xamarin.Forms.IValueConverter"/> that converts null value to boolean.
    /// </summary>
    public class NullToBoolConverter : IValueConverter
    {
        /// <summary>
        /// NullValue is what a missing value yields. It defaults to false, so without configuration
        /// a present value gives true.
        /// </summary>
        public bool NullValue { get; set; }
        public bool NotNullValue => !NullValue;

        #region IValueConverter implementation 

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is string sValue)
            {
                // Whitespace-only strings are not empty here, so " " counts as present.
                return string.IsNullOrEmpty(sValue) ? NullValue : NotNullValue;
            }
            else
            {
                return value == null ? NullValue : NotNullValue;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }

        #endregion
    }
}
