/*
 * Builds URL-friendly names: file names made of a truncated name, an optional alt text and an id,
 * and article links of the form description/index_ID.aspx. All of them pass through
 * CleanHelper.CleanDescriptionBase, and file names also go through a whitelist pass and
 * FileHelper.GetValidFilname.
 */
using System;
using System.Text.RegularExpressions;
using Jaldazo.Utils.Base;
using Jaldazo.Utils.Extensions;

namespace Jaldazo.Utils.Helpers
{
    public class RewriteHelper
    {
        /// <summary>
        /// The trailing hyphen in the class is literal, so letters, digits and hyphens survive.
        /// </summary>
        private static readonly Regex rBlacklistedChars = new Regex("[^a-zA-Z0-9-]");
        private static readonly Regex rMultipleHyphens = new Regex("-{2,}");
        private const string _indexArticle = "index_{{ArtID}}.aspx";
        private const string _indexArticlePlaceholder = "{{ArtID}}";

        // https://msdn.microsoft.com/en-us/library/ms229015%28v=vs.85%29.aspx?f=255&MSPPError=-2147217396
        public static string NormalizeFilename(int id, string filename, int position = 0, string baseAlt = "",
            int maxFilenameLength = 200, string filenamePartSeparator = "-", string fileId = null)
        {
            // Only the name part is truncated; the alt text and id appended afterwards can push
            // the result past maxFilenameLength.
            filename = filename.Truncate(maxFilenameLength);
            string titleOrAlt = !string.IsNullOrEmpty(baseAlt) ? filenamePartSeparator + baseAlt : null;

            // Example: id 42 with position 3 gives "42x3"; position 0 gives "42".
            if (string.IsNullOrEmpty(fileId))
                fileId = position > 0 ? string.Format("{0}x{1}", id, position) : id.ToString();

            string urlFriendly = filename + titleOrAlt + filenamePartSeparator + fileId;

            return CleanFilename(urlFriendly);
        }

        private static string CleanFilename(string filename)
        {
            // The whitelist pass runs after the separators are inserted, so a separator such as
            // "_" also ends up as "-".
            string cleanFilename = CleanDescription(filename, false, true, 0);
            return FileHelper.GetValidFilname(cleanFilename, "A");
        }

        public static string CleanDescription(string text, int idLanguage)
        {
            return CleanDescription(text, false, false, idLanguage);
        }

        public static string CleanDescriptionForPath(string text, int idLanguage)
        {
            return CleanDescription(text, true, false, idLanguage);
        }

        public static string CleanDescription(string text, bool ignoreSlashes = false, bool onlyWhitelistedChars = false,
            int idLanguage = 0)
        {
            string cleanedText = CleanHelper.CleanDescriptionBase(text, ignoreSlashes, idLanguage);

            if (onlyWhitelistedChars)
            {
                // Remove ALL chars except alphanumeric and -
                cleanedText = rBlacklistedChars.Replace(cleanedText, "-");

                // Remove multiple hyphens
                cleanedText = rMultipleHyphens.Replace(cleanedText, "-");
            }

            return cleanedText;
        }

        public static string GetUrlToArticle(string description, int articleId, int idLanguage)
        {
            // Example: article 17 with an empty description gives "index_17.aspx"; otherwise the
            // cleaned description and a slash come first.
            return (!string.IsNullOrEmpty(description) ? CleanDescription(description, idLanguage) + "/" : "") +
                   _indexArticle.Replace(_indexArticlePlaceholder, articleId.ToString());
        }
    }
}
