using System.Collections.Generic;

namespace Jaldazo.XamarinApp.Extensions
{
    public static class StringJoinExtensions
    {
        /// <summary>
        /// The texts in order, separated by separator, e.g. the names of the active filters.
        /// </summary>
        public static string Join(this IEnumerable<string> values, string separator)
        {
            return string.Join(separator, values);
        }

        public static string Join(this IEnumerable<string> values, char separator)
        {
            return string.Join(separator.ToString(), values);
        }
    }
}
