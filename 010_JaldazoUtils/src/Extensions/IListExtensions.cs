/*
 * List helpers for bulk and conditional adds, conversions, random picking and in-place removal on
 * IList and IEnumerable. The methods that change a list act on the given instance. The random
 * helpers shuffle by sorting on fresh GUIDs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Jaldazo.Utils.Extensions
{
	public static class IListExtensions
	{
		/// <summary>
		/// Both arguments are checked before any item is added, so a null collection leaves source
		/// unchanged.
		/// </summary>
		public static void AddRange<T>(this IList<T> source, IEnumerable<T> collection)
		{
			if (source == null)
			{
				throw new ArgumentNullException("source");
			}

			if (collection == null)
			{
				throw new ArgumentNullException("collection");
			}

			foreach (var item in collection)
			{
				source.Add(item);
			}
		}

		public static void AddIfNotNull<T>(this IList<T> source, T item)
		{
			if (item != null)
			{
				source.Add(item);
			}
		}

		public static void AddIfNotNull<T>(this IList<T> source, IEnumerable<T> items)
		{
			foreach (var item in items)
			{
				if (item != null)
				{
					source.Add(item);
				}
			}
		}

		/// <summary>
		/// Non-generic counterpart that relies on IList.Contains to detect duplicates, including
		/// duplicates within items.
		/// </summary>
		public static void AddRangeUnique(this IList source, object[] items)
		{
			foreach (var item in items)
			{
				source.AddUnique(item);
			}
		}

		public static void AddUnique(this IList source, object item)
		{
			if (!source.Contains(item))
			{
				source.Add(item);
			}
		}

		public static ObservableCollection<T> ToObservableCollection<T>(this IEnumerable<T> enumerable)
		{
			return new ObservableCollection<T>(enumerable);
		}

		/// <summary>
		/// Converts the list to a list of ints
		/// </summary>
		/// <param name="source">List of strings</param>
		/// <returns>A list of ints</returns>
		public static IList<int> ToInt32List(this IList<string> source)
		{
			var tList = new List<int>();
			var tTemp = 0;

			foreach (var tItem in source)
			{
				if (!string.IsNullOrEmpty(tItem))
				{
					// TryParse sets tTemp to 0 on failure, so non-numeric text such as "a" becomes
					// 0, while null or empty entries are skipped entirely.
					int.TryParse(tItem, out tTemp);
					tList.Add(tTemp);
				}
			}

			return tList;
		}

		/// <summary>
		/// True when at least one item of target is in source; an empty target gives false.
		/// </summary>
		public static bool ContainsOne<T>(this IList<T> source, IEnumerable<T> target)
		{
			return target.Any(s => source.Contains(s));
		}

		public static IList<T> Clone<T>(this IList<T> listToClone) where T : ICloneable
		{
			return listToClone.Select(item => (T)item.Clone()).ToList();
		}

		/// <summary>
		/// Each inner list must hold a string at index 0 and an int at index 1; the fixed value
		/// fills the tuple's middle slot.
		/// </summary>
		public static IList<Tuple<string, int, int>> ToListOfTuples(this IList<IList> list, int value)
		{
			return list.Select(item => new Tuple<string, int, int>((string)item[0], value, (int)item[1])).ToList();
		}

		public static IList<Tuple<string, int, int>> ToListOfTuples(this IList<IList> list)
		{
			// Reads three entries from each inner list and swaps the two ints: item[2] goes to the
			// middle slot and item[1] to the last.
			return list.Select(item => new Tuple<string, int, int>((string)item[0], (int)item[2], (int)item[1])).ToList();
		}

		/// <summary>
		/// Single throws when source is empty.
		/// </summary>
		public static T PickRandom<T>(this IEnumerable<T> source)
		{
			return source.PickRandom(1).Single();
		}

		public static IEnumerable<T> PickRandom<T>(this IEnumerable<T> source, int count)
		{
			return source.Shuffle().Take(count);
		}

		public static IEnumerable<T> Shuffle<T>(this IEnumerable<T> source)
		{
			// Every enumeration draws new GUIDs, so enumerating the result twice gives two
			// different orders.
			return source.OrderBy(x => Guid.NewGuid());
		}

		public static void Each<T>(this IEnumerable els, Action<T, int> a)
		{
			int ix = 0;
			// Each element is cast to T, so an element of another type throws
			// InvalidCastException.
			foreach (T el in els) a(el, ix++);
		}

		/// <summary>
		/// Removes matches in place and returns how many were removed. After each RemoveAt, i and
		/// count step back so the element shifted into slot i is checked next. For example,
		/// [1,2,2,3] with x == 2 removes both 2s and returns 2.
		/// </summary>
		public static int RemoveAll<T>(this IList<T> value, Predicate<T> match)
		{
			var removedCount = 0;
			var count = value.Count;

			for (int i = 0; i < count; i++)
			{
				var element = value[i];
				if (match(element))
				{
					value.RemoveAt(i);
					i--;
					count--;

					removedCount++;
				}
			}

			return removedCount;
		}
	}
}
