using System.Collections.Generic;
using System.Linq;

namespace Jaldazo.Utils.Extensions
{
	public static class JavaScriptConverter
	{
		/// <summary>
		/// Return a string representation of the array for use with JS
		/// e.g. ['a','b','c'] instead of [a,b,c]
		/// </summary>
		public static string ToJsString<T>(this IList<T> array, bool encloseWithQuotes = false)
		{
			if (array == null)
			{
				return "[]";
			}

			// Unquoted elements must not be null. Quoted nulls become ''. For example ["a","it's"]
			// gives ['a','it\'s'].
			return "[" + string.Join(",", array.Select(x =>
			{
				if (!encloseWithQuotes)
				{
					return x.ToString();
				}

				return "'" + (x == null ? "" : x.ToString().Replace("\\", "\\\\").Replace("'", "\\'").Replace("\r", "\\r").Replace("\n", "\\n")) + "'";
			})) + "]";
		}
	}
}
