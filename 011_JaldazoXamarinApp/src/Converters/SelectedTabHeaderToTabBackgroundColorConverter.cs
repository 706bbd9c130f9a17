/*
 * Picks a tab header background. It gives the TabViewControl's HeaderSelectionUnderlineColor when
 * the bound value reads as true, and #d9d9d9 grey otherwise.
 */
using System;
using System.Globalization;
using Jaldazo.Shop.ViewModels;
using Jaldazo.XamarinApp.Controls;
using Xamarin.Forms;

namespace Jaldazo.XamarinApp.Converters
{
    class SelectedTabHeaderToTabBackgroundColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            bool isSelected = false;
            if (!string.IsNullOrWhiteSpace(value?.ToString()))
            {
                // Parsing the text form accepts a bool or the string "true" in any case, and
                // anything unparseable leaves isSelected false.
                bool.TryParse(value.ToString(), out isSelected);
            }

            // The TabViewControl must arrive as the ConverterParameter, or even selected tabs get
            // grey.
            if (parameter is TabViewControl tabView && isSelected)
            {
                return tabView.HeaderSelectionUnderlineColor;
            }

            return Color.FromHex("#d9d9d9");
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
