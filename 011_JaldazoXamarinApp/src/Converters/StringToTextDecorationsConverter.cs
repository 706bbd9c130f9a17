/*
 * Maps the exact, case-sensitive strings "StrikeThrough" and "Underline" to TextDecorations, and
 * every other string, including null, gives None.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace Jaldazo.XamarinApp.Converters
{
    public class StringToTextDecorationsConverter : IValueConverter
    {
        #region IValueConverter implementation

        public object Convert (object value, Type targetType, object para, CultureInfo culture)
        {

            // The cast throws InvalidCastException for a bound value that is not a string, so only
            // strings or null may be bound.
            if ("StrikeThrough".Equals ((string)value))
                return TextDecorations.Strikethrough;
            if ("Underline".Equals ((string)value))
                return TextDecorations.Underline;

            return TextDecorations.None;
        }

        public object ConvertBack (object value, Type targetType, object para, CultureInfo culture)
        {
            return new System.NotImplementedException();
        }
        #endregion
    }
}
