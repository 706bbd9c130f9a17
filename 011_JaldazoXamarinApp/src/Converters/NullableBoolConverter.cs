/*
 * Maps a nullable bool binding value to one of three configurable bools for null, true and false.
 * TrueValue starts true and the others start false, so by default null reads as false.
 */
using System;
using System.Globalization;

using Xamarin.Forms;

namespace Jaldazo.XamarinApp.Converters
{
    sealed class NullableBoolConverter : IValueConverter
    {
        public bool FalseValue { get; set; }

        public bool TrueValue { get; set; } = true;
        public bool NullValue { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
                return NullValue;

            if (Equals(value, true))
                return TrueValue;

            if (Equals(value, false))
                return FalseValue;

            // Any non-bool value makes the binding keep the target's current value.
            return Binding.DoNothing;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Binding.DoNothing;
        }
    }
}
