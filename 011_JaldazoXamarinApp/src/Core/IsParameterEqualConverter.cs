/*
 * Turns a bound value into true only when it equals Param and is not null; Param is a bindable
 * property, so it can itself be set by a binding.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace Jaldazo.XamarinApp.Core
{
	internal class IsParameterEqualConverter : BindableObject, IValueConverter
	{
		public static readonly BindableProperty ParamProperty =
			BindableProperty.Create("Param", typeof (object), typeof (IsParameterEqualConverter));

		public object Param
		{
			
			get { return GetValue(ParamProperty); }
			set { SetValue(ParamProperty, value); }
		}

		/// <summary>
		/// A null value gives false even when Param is also null.
		/// </summary>
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
			=> (Equals(value, Param) && value != null) ? true : false;

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => value;
	}
}
