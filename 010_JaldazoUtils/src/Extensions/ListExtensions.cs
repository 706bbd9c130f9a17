using System;
using System.Collections.Generic;
using System.Linq;

namespace Jaldazo.Utils.Extensions
{
	public static class ListExtensions
	{
		/// <summary>
		/// Safer implementation than default Remove. Uses RemoveAll instead for better efficiency.
		/// </summary>
		public static int Remove<T>(this List<T> source, IEnumerable<T> itemsToRemove)
		{
			if (itemsToRemove == null)
			{
				throw new ArgumentNullException("itemsToRemove");
			}

			if (!itemsToRemove.Any())
			{
				return 0;
			}

			// itemsToRemove is enumerated again for every element, so a deferred query is
			// re-evaluated each time. Returns the number removed.
			return source.RemoveAll(x => itemsToRemove.Contains(x));
		}

		public static int RemoveNull<T>(this List<T> source) where T : class
		{
			return source.RemoveAll(x => x == null);
		}
	}
}
