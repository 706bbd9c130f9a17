using Jaldazo.Utils.Money;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;

namespace Jaldazo.Utils.Extensions
{
	public static class IEnumerableExtensions
	{
		/// <summary>
		/// Returns the same sequence but removes all NULL references of value
		/// </summary>
		public static IEnumerable<T> NotNull<T>(this IEnumerable<T> value)
		{
			if (value == null)
			{
				return null;
			}

			return value.Where(x => x != null);
		}

		/// <summary>
		/// Returns the same sequence but removes all empty or NULL strings of value
		/// </summary>
		public static IEnumerable<string> StringNotNullOrEmpty(this IEnumerable<string> value)
		{
			if (value == null)
			{
				return null;
			}

			return value.Where(x => !string.IsNullOrEmpty(x));
		}

		public static void ForEach<T>(this IEnumerable<T> ie, Action<T> action)
		{
			foreach (var i in ie)
			{
				action(i);
			}
		}

		public static void ForEach<T>(this IEnumerable<T> ie, Action<T, int> action)
		{
			var i = 0;
			foreach (var e in ie)
			{
				action(e, i++);
			}
		}

		public static Money.Money Sum<TSource>(this IEnumerable<TSource> source, Func<TSource, Money.Money> selector, CurrencyCode currencyCode)
		{
			return source.Select(selector).Sum(currencyCode);
		}

		/// <summary>
		/// An empty source gives zero in currencyCode.
		/// </summary>
		public static Money.Money Sum(this IEnumerable<Money.Money> source, CurrencyCode currencyCode)
		{
			if (source == null)
			{
				throw new ArgumentNullException("source");
			}

			var result = new Money.Money(0, currencyCode);
			foreach (var v in source)
			{
				result += v;
			}

			return result;
		}

		/// <summary>
		/// Returns the value for the specified key. If the key does not exist
		/// it adds a value returned by the getValue function for the specified
		/// key. (Works like VB.NET Collection.Item property)
		/// </summary>
		/// <param name="source">The collection</param>
		/// <param name="key">The key to lookup</param>
		/// <param name="getValue">The function called to get the value if it does not exist in the collection</param>
		public static TValue GetOrAdd<TKey, TValue>(this IDictionary<TKey, TValue> source, TKey key, Func<TKey, TValue> getValue)
		{
			if (source == null)
			{
				throw new ArgumentNullException("source");
			}

			TValue value;
			// getValue runs only when the key is missing. Its result is stored before it is
			// returned.
			if (!source.TryGetValue(key, out value))
			{
				value = getValue(key);
				source.Add(key, value);
			}
			return value;
		}

		public static int FirstIndexWhere<T>(this IEnumerable<T> source, Func<T, bool> predicate)
		{
			int index = 0;
			foreach (var item in source)
			{
				if (predicate(item))
				{
					return index;
				}
				index++;
			}

			// -1 means no item matched.
			return -1;
		}

		/// <summary>
		/// Creates a DataTable of T
		/// </summary>
		public static DataTable ToDataTable<T>(this IList<T> data)
		{
			PropertyDescriptorCollection props = TypeDescriptor.GetProperties(typeof(T));
			var table = new DataTable();

			for (int i = 0; i < props.Count; i++)
			{
				PropertyDescriptor prop = props[i];
				table.Columns.Add(prop.Name, prop.PropertyType);
			}

			// The same array is reused for each item; Rows.Add copies its values into a new row.
			object[] values = new object[props.Count];

			foreach (var item in data)
			{
				for (int i = 0; i < values.Length; i++)
				{
					values[i] = props[i].GetValue(item);
				}

				table.Rows.Add(values);
			}

			return table;
		}
	}
}
