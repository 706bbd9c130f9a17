/*
 * Reports whether a value appears among items, compared by a custom predicate, by a selected key,
 * or by default equality. The params overloads forward to the IEnumerable ones, so x.In(1, 2, 3)
 * behaves like x.In(list).
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Jaldazo.Utils.Extensions
{
	public static class InExtensions
	{
		public static bool In<TItem>(this TItem source, Func<TItem, TItem, bool> comparer, IEnumerable<TItem> items)
			=> items.Any(item => comparer(source, item));

		/// <summary>
		/// Applies selector once to source and once to each item, then compares the keys with
		/// default equality.
		/// </summary>
		public static bool In<TItem, T>(this TItem source, Func<TItem, T> selector, IEnumerable<TItem> items)
			=> items.Select(selector).Contains(selector(source));

		public static bool In<T>(this T source, IEnumerable<T> items)
			=> items.Contains(source);

		public static bool In<TItem>(this TItem source, Func<TItem, TItem, bool> comparer, params TItem[] items)
			=> source.In(comparer, (IEnumerable<TItem>)items);

		public static bool In<TItem, T>(this TItem source, Func<TItem, T> selector, params TItem[] items)
			=> source.In(selector, (IEnumerable<TItem>)items);

		public static bool In<T>(this T source, params T[] items)
			=> source.In((IEnumerable<T>)items);
	}
}
