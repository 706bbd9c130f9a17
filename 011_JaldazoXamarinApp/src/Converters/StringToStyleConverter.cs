/*
 * Resolves a Style for a binding. A string is looked up as a key in the application resources, a
 * Style passes through, and null falls back to the DefaultStyle key when one is set.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace Jaldazo.XamarinApp.Converters
{
    public class StringToStyleConverter : IValueConverter
    {
        public string DefaultStyle { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The resource indexer throws for a missing key, and the catch turns that into null.
            // An entry that is not a Style also gives null through the as cast.
            try
            {
                if (value is string stringValue)
                {
                    return App.Current.Resources[stringValue] as Style;
                }
                else if (value is Style styleValue)
                {
                    return styleValue;
                }
                else if (value == null && DefaultStyle != null)
                {
                    return App.Current.Resources[DefaultStyle] as Style;
                }

                return null;
            }
            catch(Exception)
            {
                return null;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Binding.DoNothing;
        }
    }
}
