using System;
using System.Globalization;
using Jaldazo.Shop.ViewModels;
using Xamarin.Forms;

namespace Jaldazo.XamarinApp.Converters
{
    /// <summary>
    /// Whether a row shows its divider: every DividerType but None does (the Empty types draw it
    /// without colour, see DividerColorConverter); null keeps the divider.
    /// </summary>
    public class DividerConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is DividerType type)
                return type != DividerType.None;
            return true;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
