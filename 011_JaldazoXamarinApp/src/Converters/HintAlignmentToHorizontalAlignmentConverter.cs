/*
 * Maps a HintAlignment value to the TextAlignment of a hint label, and treats NotSet like Left.
 * Anything that is not a HintAlignment, and any unlisted member, ends at Start.
 */
using System;
using System.Globalization;
using Jaldazo.Shop.ViewModels;
using Xamarin.Forms;

namespace Jaldazo.XamarinApp.Converters
{
    public class HintAlignmentToHorizontalAlignmentConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if(value is HintAlignment alignment)
            {
                switch(alignment)
                {
                    case HintAlignment.NotSet:
                    case HintAlignment.Left:
                        return TextAlignment.Start;
                    case HintAlignment.Center:
                        return TextAlignment.Center;
                    case HintAlignment.Right:
                        return TextAlignment.End;
                }
            }

            return TextAlignment.Start;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Binding.DoNothing tells the binding engine to leave the source untouched, so a
            // two-way binding does not fail here.
            return Binding.DoNothing;
        }
    }
}
