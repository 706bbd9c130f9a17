/*
 * Adds items only when Contains reports them absent, so an item repeated in the incoming array is
 * added once.
 */
using System.Collections.Generic;

namespace Jaldazo.Utils.Extensions
{
	public static class ICollectionExtensions
	{
		public static void AddRangeUnique<T>(this ICollection<T> source, T[] items)
		{
			foreach (var item in items)
			{
				source.AddUnique(item);
			}
		}

		public static void AddUnique<T>(this ICollection<T> source, T item)
		{
			if (!source.Contains(item))
			{
				source.Add(item);
			}
		}
	}
}
