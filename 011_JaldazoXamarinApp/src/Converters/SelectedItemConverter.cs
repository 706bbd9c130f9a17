using System;
using System.Globalization;
using Xamarin.Forms;

namespace Jaldazo.XamarinApp.Converters
{
    /// <summary>
    /// Takes the selected or tapped item out of a list's event arguments, so a command gets the
    /// item itself; any other value passes through.
    /// </summary>
    public class SelectedItemConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            switch (value)
            {
                case SelectedItemChangedEventArgs selected:
                    return selected.SelectedItem;
                case ItemTappedEventArgs tapped:
                    return tapped.Item;
                default:
                    return value;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
