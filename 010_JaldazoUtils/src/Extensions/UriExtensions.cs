/*
 * Rewrites a Uri's query string by parsing it into a name-value collection with HttpUtility,
 * adding or removing entries, and assigning the collection's string form back through a
 * UriBuilder. A separate helper returns the Uri's text without its fragment.
 */
using System;
using System.Web;
using System.Collections.Specialized;

namespace Jaldazo.Utils.Extensions
{
    public static class UriExtensions
    {
        /// <summary>
        /// Combines the exisiting query parameters with new ones.
        /// </summary>
        public static Uri AddQuery(this Uri uri, string query)
        {
            var builder = new UriBuilder(uri);
            NameValueCollection existingNvc = HttpUtility.ParseQueryString(builder.Query);
            NameValueCollection newNvc = HttpUtility.ParseQueryString(query);
            // Add appends values instead of replacing them, so a key present in both queries keeps
            // both values; for example, a=1 merged with a=2 is written as a=1&a=2.
            existingNvc.Add(newNvc);
            builder.Query = existingNvc.ToString();
            return builder.Uri;
        }


        /// <summary>
        /// Combines the exisiting query parameters with new ones.
        /// </summary>
        public static string AddQueryAsString(this Uri uri, string query)
        {
            var builder = new UriBuilder(uri);
            NameValueCollection existingNvc = HttpUtility.ParseQueryString(builder.Query);
            NameValueCollection newNvc = HttpUtility.ParseQueryString(query);
            existingNvc.Add(newNvc);
            builder.Query = existingNvc.ToString();
            // Returns the builder's string form instead of a Uri.
            return builder.ToString();
        }

        public static Uri RemoveQueryParameters(this Uri uri, string[] parameters)
        {
            var query = HttpUtility.ParseQueryString(uri.Query);
            parameters.ForEach(p => query.Remove(p));

            var builder = new UriBuilder(uri);
            builder.Query = query.ToString();
            return builder.Uri;
        }

        public static string ToStringWithoutFragment(this Uri uri)
        {
            if (string.IsNullOrEmpty(uri.Fragment))
            {
                return uri.ToString();
            }

            string uriString = uri.ToString();
            // Replace removes every occurrence of the fragment text, and the trim drops any ? or &
            // left dangling at the end.
            return uriString.Replace(uri.Fragment, string.Empty).TrimEnd('?', '&');
        }
    }
}
