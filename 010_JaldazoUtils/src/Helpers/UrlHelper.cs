/*
 * Splits URLs at the first question mark and parses query strings into key/value pairs. All
 * methods are static, keep no state and throw on a null URL.
 */
using System;
using System.Collections.Generic;
using System.Net;

namespace Jaldazo.Utils.Helpers
{
    public class UrlHelper
    {
        public static void Split(string fullUrl, out string urlWithoutQuery, out string query)
        {
            urlWithoutQuery = fullUrl;
            query = string.Empty;
            // For "a/b?x=1" the result is "a/b" and "x=1"; the question mark itself is kept in
            // neither part, and without one the query is empty.
            int firstQuestionMarkIndex = fullUrl.IndexOf('?');
            if (firstQuestionMarkIndex >= 0)
            {
                urlWithoutQuery = fullUrl.Substring(0, firstQuestionMarkIndex);
                query = fullUrl.Substring(firstQuestionMarkIndex + 1);
            }
        }

        public static string GetQueryStringPart(string fullUrl)
        {
            int firstQuestionMarkIndex = fullUrl.IndexOf('?');
            if (firstQuestionMarkIndex == -1)
                return fullUrl;

            // Unlike Split, the question mark is kept: "a?x=1" gives "?x=1".
            return fullUrl.Remove(0, firstQuestionMarkIndex);
        }

        public static Dictionary<string, string> ParseQueryString(string query)
        {
            Dictionary<string, string> dictionary = new Dictionary<string, string>();

            string[] parts = query.TrimStart('?').Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string pair in parts)
            {
                // Empty pieces are dropped, so "a=1" gives key a with value 1, "a" or "a=" give a
                // with an empty value, "=1" gives key 1 with an empty value, and "a=1=2" gives a
                // with an empty value.
                string[] keyValue = pair.Split(new[] { '=' }, StringSplitOptions.RemoveEmptyEntries);
                if (keyValue.Length == 2)
                {
                    // Only the value is URL-decoded; keys are just trimmed, and a repeated key
                    // keeps its last value.
                    dictionary[keyValue[0].Trim()] = WebUtility.UrlDecode(keyValue[1]).Trim();
                }
                else if (keyValue.Length > 0)
                {
                    dictionary[keyValue[0].Trim()] = "";
                }
            }

            return dictionary;
        }
    }
}
