/*
 * Converts a bound value to a one-space string when it equals the boolean false, and to null for
 * anything else, including true and null; ConvertBack always returns Binding.DoNothing.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace Jaldazo.XamarinApp.Controls
{
    internal sealed class CodeSuccessfullyAddedToErrorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (Equals(value, false))
            {
                return " ";
            }

            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Binding.DoNothing;
        }
    }
}
