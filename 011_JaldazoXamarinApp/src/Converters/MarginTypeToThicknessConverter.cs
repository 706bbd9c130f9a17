/*
 * Maps a MarginPaddingType to a fixed Thickness for layout margins or padding. Null, Ignore, other
 * types and unlisted members all yield a zero Thickness, and each other member has one hard-coded
 * set of left, top, right and bottom values.
 */
using System;
using System.Globalization;
using Jaldazo.Shop.ViewModels;
using Xamarin.Forms;

namespace Jaldazo.XamarinApp.Converters
{
    public class MarginTypeToThicknessConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if(value == null)
                return new Thickness();

            if(value is MarginPaddingType type)
            {
                switch(type)
                {
                    case MarginPaddingType.Ignore:
                        return default(Thickness);
                    case MarginPaddingType.AroundElement:
                        return new Thickness(8, 16, 8, 16);
                    case MarginPaddingType.BelowElement:
                        return new Thickness(8, 0, 16, 0);
                    case MarginPaddingType.AfterProductFilterTagsElements:
                        return new Thickness(16, 0, 24, 0);
                    case MarginPaddingType.TopElement:
                        // Negative sides pull the element outward, here 8 units past each
                        // horizontal edge, while adding 16 above.
                        return new Thickness(-8, 16, -8, 0);
                    case MarginPaddingType.TopAndBottomElement:
                        return new Thickness(-8, 16, -8, 16);
                    case MarginPaddingType.LeftElements:
                        return new Thickness(0, 16, 8, 16);
                    case MarginPaddingType.LeftAndBottomElement:
                        return new Thickness(-8, 0, -8, 16);
                    case MarginPaddingType.RightCartCounter: 
                        // Negative right and bottom values push the counter 16 units right and 8
                        // units down beyond its slot.
                        return new Thickness(0, 0, -16, -8);
                }
            }

            return default(Thickness);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Converting back throws, so bindings must be one-way.
            throw new NotImplementedException();
        }
    }
}
