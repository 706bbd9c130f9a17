using System.Text.RegularExpressions;
using Jaldazo.Utils.Extensions;

namespace Jaldazo.Utils.Helpers
{
    public static class CleanHelper
    {
        private static readonly Regex rWhitespace = new Regex(@"\s+");
        private static readonly Regex rUrlUnsafeChars = new Regex(@"[^\w\-./]");
        private static readonly Regex rMultipleHyphens = new Regex("-{2,}");

        /// <summary>
        /// Turns a description into a URL path segment: umlauts spelt out (ä = ae, ß = ss), other
        /// accents dropped, blanks and chars not safe in a URL made hyphens, hyphens merged and
        /// trimmed. Slashes stay when ignoreSlashes is set (a path), else they become hyphens.
        /// The spelling is the same for every language.
        /// </summary>
        public static string CleanDescriptionBase(string text, bool ignoreSlashes, int idLanguage)
        {
            if (string.IsNullOrWhiteSpace(text))
            {
                return string.Empty;
            }

            var cleaned = text.Trim()
                .Replace("ä", "ae").Replace("ö", "oe").Replace("ü", "ue")
                .Replace("Ä", "Ae").Replace("Ö", "Oe").Replace("Ü", "Ue").Replace("ß", "ss")
                .RemoveDiacritics();

            cleaned = rWhitespace.Replace(cleaned, "-");
            cleaned = rUrlUnsafeChars.Replace(cleaned, "-");
            if (!ignoreSlashes)
            {
                cleaned = cleaned.Replace("/", "-");
            }

            cleaned = rMultipleHyphens.Replace(cleaned, "-");
            return cleaned.Trim('-');
        }
    }
}
