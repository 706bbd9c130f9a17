/*
 * Returns one of four objects set on the converter, chosen by the bound HintType, so one class can
 * yield colours, styles or any other result type. Values that are not a HintType, and unlisted
 * members, return Default.
 */
using System;
using System.Globalization;
using Jaldazo.Shop.ViewModels;
using Xamarin.Forms;

namespace Jaldazo.XamarinApp.Converters
{
    public class HintTypeConverter : IValueConverter
    {
        /// <summary>
        /// These properties start null, and any one left unset makes its hint type convert to null.
        /// </summary>
        public object Success { get; set; }
        public object Error { get; set; }
        public object LightError { get; set; }
        public object Default { get; set; }

        #region IValueConverter implementation

        public object Convert (object value, Type targetType, object parameter, CultureInfo culture)
        {
            if(value is HintType hintType)
            {
                switch(hintType)
                {
                    case HintType.Success:
                        return Success;
                    case HintType.Error:
                        return Error;
                    case HintType.LightError:
                        return LightError;
                    case HintType.Default:
                        return Default;
                }
            }

            return Default;
        }

        public object ConvertBack (object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Leaves the source value unchanged on write-back.
            return Binding.DoNothing;
        }
        #endregion
    }
}
