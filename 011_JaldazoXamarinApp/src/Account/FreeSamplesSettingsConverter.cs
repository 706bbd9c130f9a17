using System;
using System.Globalization;
using Jaldazo.Shop.ViewModels;
using Xamarin.Forms;

namespace Jaldazo.XamarinApp.Account
{
    /// <summary>
    /// The free samples checkbox is ticked while samples come with every order; unticking it
    /// means samples come once more after a removal.
    /// </summary>
    public class FreeSamplesSettingsConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is FreeSamplesSetting setting && setting == FreeSamplesSetting.PresentOnEveryOrder;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is bool b && b ? FreeSamplesSetting.PresentOnEveryOrder : FreeSamplesSetting.PresentOnceAfterRemoval;
        }
    }
}
