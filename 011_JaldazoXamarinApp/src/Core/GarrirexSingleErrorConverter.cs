/*
 * Binding converter that shows only the first message of a sequence of error strings. It gives
 * null for an empty sequence, passes any other value through unchanged, and never writes back.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;

namespace Jaldazo.XamarinApp.Core
{
    public sealed class GarrirexSingleErrorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var errors = value as IEnumerable<string>;
            return errors != null ? errors.FirstOrDefault() : value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return Binding.DoNothing;
        }
    }
}
