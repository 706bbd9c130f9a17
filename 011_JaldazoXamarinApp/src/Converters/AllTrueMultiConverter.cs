/*
 * Combines multi-binding values into one bool that is true only when every value is a boxed true;
 * converting back a true sends true to every source.
 */
using System;
using System.Globalization;
using System.Linq;
using Xamarin.Forms;

namespace Jaldazo.XamarinApp.Converters
{
    public class AllTrueMultiConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // A null value array, or a target that cannot hold a bool, gives false at once.
            if (values == null || !targetType.IsAssignableFrom(typeof(bool)))
            {
                return false;
            }

            foreach (var value in values)
            {
                bool val;
                try
                {
                    // Null or non-bool values make this cast throw, which counts as false; e.g.
                    // [true, "x"] gives false, while an empty array gives true.
                    val = (bool)value;
                }
                catch
                {
                    return false;
                }

                if (!val)
                {
                    return false;
                }
            }

            return true;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            bool valueAsBool;

            try
            {
                valueAsBool = (bool)value;
            }
            catch
            {
                return null;
            }

            if (targetTypes.Any(t => !t.IsAssignableFrom(typeof(bool))))
            {
                return null;
            }

            return valueAsBool ? targetTypes.Select(t => (object)true).ToArray() : null;
        }
    }
}
