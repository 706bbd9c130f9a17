/*
 * Copies each property that TypeDescriptor reports into an ExpandoObject, giving a dynamic
 * snapshot of the values at call time; a null value throws at GetType.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Dynamic;

namespace Jaldazo.Utils.Extensions
{
	public static class ObjectExtensions
	{
		/// <summary>
		/// Parses the object to an ExpandoObject
		/// </summary>
		public static dynamic ToDynamic(this object value)
		{
			IDictionary<string, object> expando = new ExpandoObject();

			foreach (PropertyDescriptor property in TypeDescriptor.GetProperties(value.GetType()))
			{
				expando.Add(property.Name, property.GetValue(value));
			}

			return expando as ExpandoObject;
		}
	}
}
