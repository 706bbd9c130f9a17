using System;
using System.ComponentModel;

namespace Jaldazo.Utils.Extensions
{
	/// <summary>
	/// Nullable converter from string.
	/// </summary>
	public static class NullableConverter
	{
		/// <summary>
		/// Converts the current string to its Nullable value equivalent
		/// </summary>
		/// <typeparam name="T">Nullable value type</typeparam>
		public static T? ConvertToNullable<T>(this string s) where T : struct
		{
			try
			{
				// Any conversion exception, including for unparseable text, yields null. For
				// example "12" gives 12 and "abc" gives null.
				return (T?)TypeDescriptor.GetConverter(typeof(T)).ConvertFrom(s);
			}
			catch (Exception)
			{
				return null;
			}
		}
	}
}
