/*
 * Maps a HintAlignment to the margin beside a hint. Every case gives a 16-unit right margin except
 * Center, which halves it to 8. Null, other types and unlisted members all get the 16-unit
 * default.
 */
using System;
using System.Globalization;
using Jaldazo.Shop.ViewModels;
using Xamarin.Forms;

namespace Jaldazo.XamarinApp.Converters
{
    public class HintAlignmentToMarginAlignmentConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Null is checked before the pattern match but gets the same result as the
            // fall-through at the end.
            if(value == null)
                return new Thickness(0, 0, 16, 0);

            if(value is HintAlignment alignment)
            {
                switch(alignment)
                {
                    case HintAlignment.NotSet:
                    case HintAlignment.Left:
                        return new Thickness(0, 0, 16, 0);
                    case HintAlignment.Center:
                        return new Thickness(0, 0, 8, 0);
                    case HintAlignment.Right:
                        return new Thickness(0, 0, 16, 0);
                }
            }

            return new Thickness(0, 0, 16, 0);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // ConvertBack throws, so this converter only suits one-way bindings.
            throw new NotImplementedException();
        }
    }
}
