/*
 * Code-behind for a XAML-compiled slider button control, plus a converter that turns a boolean
 * into padding: true gives 24 units above and below, and anything else gives 24 below only.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Jaldazo.XamarinApp.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class JaldazoButtonSlider : ItemTappedContentView
    {
        public JaldazoButtonSlider()
        {
            InitializeComponent();
        }
    }

    internal sealed class ButtonSliderIsFirstToPaddingConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // `object.Equals` tests the boxed value, so null, non-bool values and false all fall
            // through to bottom-only padding.
            if (object.Equals(value, true))
            {
                return new Thickness(0, 24, 0, 24);
            }
            return new Thickness(0, 0, 0, 24);
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return Binding.DoNothing;
        }
    }
}
