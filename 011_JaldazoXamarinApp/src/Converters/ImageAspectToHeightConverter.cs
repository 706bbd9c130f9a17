/*
 * Computes a height from a bound size and the AspectRatio property. Deriving from BindableObject
 * lets AspectRatio itself be set through a binding.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace Jaldazo.XamarinApp.Converters
{
    public class ImageAspectToHeightConverter : BindableObject, IValueConverter
    {
        public static readonly BindableProperty AspectRatioProperty = BindableProperty.Create(
              propertyName: "AspectRatio",
              returnType: typeof(double),
              declaringType: typeof(ImageAspectToHeightConverter),
              defaultValue: 0d);

        public double AspectRatio
        {
            get => (double)GetValue(AspectRatioProperty);
            set => SetValue(AspectRatioProperty, value);
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The ratio and the size must both be positive, and the size must be a boxed double.
            // An int, a zero, or the default ratio of 0 gives null. For example, size 200 with
            // ratio 0.75 yields 150.
            if(AspectRatio > 0 && value is double size && size > 0)
            {
                return size * AspectRatio;
            }

            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }
    }
}
