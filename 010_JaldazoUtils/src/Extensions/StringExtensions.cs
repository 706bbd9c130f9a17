using Jaldazo.Utils.Base;
using Jaldazo.Utils.Enums;
using Jaldazo.Utils.Types;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web;

namespace Jaldazo.Utils.Extensions
{
    public static class StringExtensions
    {
        /// <summary>
        /// Converts a CSV string of numbers to a list of ints. The CSV string may e.g.
        /// look like this: "1, 2, 3,4,    5". "1, 2, 3,a,    5" will return an empty list,
        /// because of the detected invalid number.
        /// </summary>
        public static List<int> ToIntList(this string str, char separator = ',')
        {
            // Any token that does not parse makes the whole result empty, so callers never get a
            // partial list; a null or empty input also yields an empty list.
            List<int> list = new List<int>();

            if (!string.IsNullOrEmpty(str))
            {
                // Empty entries are dropped, so "1,,2" gives [1, 2]. int.TryParse accepts the
                // leading and trailing spaces in " 3", so "1, 2" parses without trimming.
                string[] splitted = str.Split(new[] { separator }, StringSplitOptions.RemoveEmptyEntries);
                foreach (string s in splitted)
                {
                    if (int.TryParse(s, out int i))
                    {
                        list.Add(i);
                    }
                    else
                    {
                        // A fresh empty list is returned rather than clearing the partly filled
                        // one.
                        return new List<int>();
                    }
                }
            }

            return list;
        }

        /// <summary>
        /// Base64 encode the given plain text.
        /// </summary>
        public static string Base64Encode(this string plainText)
        {
            byte[] plainTextBytes = System.Text.Encoding.UTF8.GetBytes(plainText);
            return Convert.ToBase64String(plainTextBytes);
        }

        /// <summary>
        /// Decodes the Base64 data to get the plain text.
        /// </summary>
        public static string Base64Decode(this string base64EncodedData)
        {
            byte[] base64EncodedBytes = Convert.FromBase64String(base64EncodedData);
            return System.Text.Encoding.UTF8.GetString(base64EncodedBytes);
        }

        public static string RemoveDiacritics(this string text)
        {
            return StringHelper.RemoveDiacritics(text);
        }

        public static IList<string> FromBracketClosedNumbers(this string bracketClosedNumbers)
        {
            if (string.IsNullOrEmpty(bracketClosedNumbers))
            {
                return new List<string>();
            }

            // Only the digits inside brackets are kept, as strings: "[12]x[3]" gives ["12", "3"].
            // Text outside brackets is ignored.
            var pattern = new Regex(@"\[(\d+)\]");
            var result = new List<string>();
            foreach (Match item in pattern.Matches(bracketClosedNumbers))
            {
                result.Add(item.Groups[1].Value);
            }
            return result;
        }

        public static string ReplaceDxCharacters(string value)
        {
            return value
                    .Replace('Ø', 'Ö')
                    .Replace('ø', 'ö')
                    .Replace("æ", "ae")
                    .Replace("Æ", "Ae")
                    .Replace('å', 'a');
        }

        public static List<string> RemoveDuplicateWords(this IEnumerable<string> values, string separator = " ", StringComparer comparer = null)
        {
            var wordsCache = new List<string>();
            var result = new List<string>();
            char[] chars = new[]{
                ' ',
                ',',
                '.',
                '\t',
                '\n',
                '\r',
                '<',
                '>',
                '-'
            };
            foreach (string value in values)
            {
                // Words are deduplicated within one value and, through wordsCache, against all
                // earlier values, ignoring case. A value whose words all appeared before becomes
                // an empty string, so the result always has one entry per input.
                IEnumerable<string> words = value.Split(chars, StringSplitOptions.RemoveEmptyEntries).Distinct(StringComparer.InvariantCultureIgnoreCase);
                var wordsToAdd = words.Except(wordsCache, StringComparer.InvariantCultureIgnoreCase).ToArray();
                wordsCache.AddRangeUnique(wordsToAdd);
                result.Add(string.Join(separator, wordsToAdd));
            }
            return result;
        }

        /// <summary>
        /// Count the number of times an occurence exists within another string.
        /// </summary>
        public static int CountOccurencesOf(this string haystack, string needle, bool ignoreCase = false)
        {
            RegexOptions options = ignoreCase ? RegexOptions.IgnoreCase : RegexOptions.None;

            return Regex.Matches(haystack, Regex.Escape(needle), options).Count;
        }

        /// <summary>
        /// A IEnumerable function that returns a sequence of the zero-based indexes where the value occurs in the string.
        /// </summary>
        public static IEnumerable<int> AllIndexesOf(this string str, string value, StringComparison stringComparison)
        {
            if (string.IsNullOrEmpty(value))
            {
                throw new ArgumentException("the string to find may not be empty", "value");
            }
            int index = 0;
            while (true)
            {
                index = str.IndexOf(value, index, stringComparison);
                if (index == -1) { break; }
                yield return index;
                // The search resumes after the whole match, so occurrences never overlap: "aaaa"
                // searched for "aa" gives 0 and 2.
                index += value.Length;
            }
        }

        /// <summary>
        /// Function that returns the zero-based index of the N-th occurence of the value in the string;
        /// N is provided as the second parameter. If the term doesn't occur N times in the target string,
        /// this function returns -1. If N is 1, this function behaves exactly like IndexOf(). If N is
        /// less than 1, an ArgumentException is thrown.
        /// </summary>
        public static int IndexOfNth(this string str, string value, int nth = 1)
        {
            if (nth <= 0) { throw new ArgumentException("nth must be greater than 0."); }
            int offset = str.IndexOf(value);
            for (int i = 1; i < nth; i++)
            {
                if (offset == -1) { return -1; }
                // Unlike AllIndexesOf, this steps only one character past the previous hit, so
                // overlaps count: in "aaa", "aa" has its 2nd occurrence at 1. The comparison here
                // is culture-sensitive.
                offset = str.IndexOf(value, offset + 1);
            }
            return offset;
        }

        public static string SqlEscapeStringParmeter(this string str)
        {
            return (str ?? string.Empty).Replace("'", "''");
        }

        /// <summary>
        /// Matches str against a SQL LIKE pattern, ignoring case: % is any run of characters, _ is
        /// one character, [abc], [a-z] and [^...] are character sets. A null str never matches.
        /// </summary>
        public static bool SqlLike(this string str, string pattern)
        {
            if (str == null) { return false; }

            bool isMatch = true, isWildCardOn = false, isCharWildCardOn = false,
                isCharSetOn = false, isNotCharSetOn = false, endOfPattern = false;
            int len = str.Length, lastWildCard = -1, wildCardMatch = -1;
            int p = 0;
            var set = new List<char>();
            char wildCard = '\0'; // init to zero value

            for (int i = 0; i < len; i++)
            {
                endOfPattern = (p >= pattern.Length);
                if (endOfPattern) { wildCard = '\0'; }
                else
                {
                    wildCard = pattern[p];
                    if (!isWildCardOn && wildCard == '%')
                    {
                        lastWildCard = p;
                        isWildCardOn = true;
                        // Consecutive % signs act as one. wildCard becomes the literal that must
                        // follow, or '\0' when % ends the pattern. A _ or a set after the % is
                        // matched right here, at the character where the % starts.
                        while (p < pattern.Length && pattern[p] == '%') { p++; }
                        if (p >= pattern.Length) { wildCard = '\0'; } else { wildCard = pattern[p]; }
                        if (wildCard == '_' || wildCard == '[') { isWildCardOn = false; wildCardMatch = i; }
                    }
                    if (wildCard == '_')
                    {
                        isCharWildCardOn = true;
                        p++;
                    }
                    else if (wildCard == '[')
                    {
                        // A '[' with nothing after it, or a set shorter than the range check
                        // reaches for, indexes past the pattern and throws
                        // IndexOutOfRangeException.
                        if (pattern[++p] == '^') { isNotCharSetOn = true; p++; }
                        else { isCharSetOn = true; }

                        set.Clear();
                        // A range is recognised only in the exact form [x-y]. Both ends are
                        // upper-cased so the match against char.ToUpper(str[i]) ignores case;
                        // [a-c] adds 'A', 'B', 'C'.
                        if (pattern[p + 1] == '-' && pattern[p + 3] == ']')
                        {
                            char startChar = char.ToUpper(pattern[p]);
                            p += 2;
                            char endChar = char.ToUpper(pattern[p]);
                            if (startChar <= endChar)
                            {
                                for (char c = startChar; c <= endChar; c++)
                                {
                                    set.Add(c);
                                }
                            }
                            p++;
                        }
                        // Set characters outside a range are upper-cased too.
                        while (p < pattern.Length && pattern[p] != ']')
                        {
                            set.Add(char.ToUpper(pattern[p]));
                            p++;
                        }
                        p++;
                    }
                }

                if (isWildCardOn)
                {
                    // While the % is open, input is consumed until a character equals the literal
                    // that follows it; that literal is then used up.
                    if (char.ToUpper(str[i]) == char.ToUpper(wildCard))
                    {
                        isWildCardOn = false;
                        wildCardMatch = i;
                        p++;
                    }
                }
                else if (isCharWildCardOn) { isCharWildCardOn = false; }
                else if (isCharSetOn || isNotCharSetOn)
                {
                    bool charMatch = set.Contains(char.ToUpper(str[i]));
                    if ((isNotCharSetOn && charMatch) || (isCharSetOn && !charMatch))
                    {
                        // On a mismatch after a %, matching goes back to that % and tries again
                        // from the character after the one where the % last matched; with no
                        // earlier % the whole match fails.
                        if (lastWildCard >= 0) { p = lastWildCard; i = wildCardMatch; } else { isMatch = false; break; }
                    }
                    isNotCharSetOn = isCharSetOn = false;
                }
                else
                {
                    if (char.ToUpper(str[i]) == char.ToUpper(wildCard)) { p++; }
                    else
                    {
                        if (lastWildCard >= 0) { p = lastWildCard; i = wildCardMatch; } else { isMatch = false; break; }
                    }
                }
            }
            endOfPattern = (p >= pattern.Length);

            if (isMatch && !endOfPattern)
            {
                bool isOnlyWildCardLeft = true;
                // Input ran out before the pattern did. This still counts as a match when only %
                // signs are left, so "ab" matches "ab%".
                for (int i = p; i < pattern.Length; i++)
                {
                    if (pattern[i] != '%')
                    {
                        isOnlyWildCardLeft = false;
                        break;
                    }
                }
                if (isOnlyWildCardLeft) { endOfPattern = true; }
            }

            return (isMatch && endOfPattern);
        }


        /// <summary>
        /// Removes all words that match the words param from the string joined with the wordSeparator.
        /// </summary>
        public static string RemoveWords(this string value, string[] words, string wordSeparator)
        {
            if (value == null || words == null)
            {
                return value;
            }

            var newValue = new List<string>();

            // Words are compared ignoring case. Empty pieces are dropped, so repeated separators
            // collapse into one in the result.
            string[] valueSeparated = value.Split(new[] { wordSeparator }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string v in valueSeparated)
            {
                if (!words.Contains(v, StringComparer.InvariantCultureIgnoreCase))
                {
                    newValue.Add(v);
                }
            }

            return string.Join(wordSeparator, newValue);
        }

        public static string BeforeComma(this string text)
        {
            // Cuts at the first comma if there is one, otherwise at the first space, otherwise at
            // the first slash. A later comma wins over an earlier space: "a b,c" gives "a b".
            if (text.Contains(","))
                return text.Substring(0, text.IndexOf(','));
            else if (text.Contains(" "))
                return text.Substring(0, text.IndexOf(' '));
            else if (text.Contains("/"))
                return text.Substring(0, text.IndexOf('/'));
            else return text;
        }

        public static string ToBase64(this string text)
        {
            // ASCII encoding turns every non-ASCII character into '?' before encoding, unlike
            // Base64Encode, which uses UTF-8.
            byte[] plainTextBytes = System.Text.Encoding.ASCII.GetBytes(text);
            return Convert.ToBase64String(plainTextBytes);
        }

        public static string SurroundWith(this string text, string enclosure)
        {
            return text.EncloseWith(enclosure);
        }

        public static string EncloseWith(this string text, string enclosure)
        {
            return $"{enclosure}{text}{enclosure}";
        }

        public static string EnsureStartsWith(this string text, string prefix)
        {
            if (!text.StartsWith(prefix))
                return prefix + text;
            else
                return text;
        }

        public static string GetFormattedPrice(this string value)
        {
            return Convert.ToDecimal(value).GetFormattedPrice(null, "€");
        }

        /// <summary>
        /// Removes whitespace from string containing html.
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static string CleanText(this string text)
        {
            // The order matters here. \r is removed before \n becomes a break, so "\r\n" gives a
            // single break, and all break spellings are brought to "<br />" before the h2 clean-up
            // looks for that exact form.
            string result = text.TrimStart(' ')
                                .Replace("\r", "")
                                .Replace("\n", "<br />")
                                .Replace("<br/>", "<br />")
                                .Replace("<br>", "<br />");

            result = result.RemoveAtStart("<br />"); // Removes all breaks at the stard of the result
            result = result.ReplaceAll("<br /><h2>", "<h2>"); // Removes line breaks before h2 tags
            result = result.ReplaceAll("</h2><br />", "</h2>"); // Removes line breaks after h2 tags

            return result;
        }

        public static string ReplaceH1HeadingsToH2Headings(this string text)
        {
            return text.ReplaceAll("<h1", "<h2").ReplaceAll("</h1", "</h2");
        }

        public static string RemoveAtStart(this string text, string toRemove)
        {
            string result = text;
            // Removes repeated occurrences, not just one: "xxa" with "x" gives "a". An empty
            // toRemove never ends this loop.
            while (result.StartsWith(toRemove))
                result = result.Substring(toRemove.Count());

            return result;
        }

        public static string ReplaceAll(this string text, string toReplace, string replacement)
        {
            string result = text;
            // Replaces again until nothing matches, so new matches created by a replacement are
            // caught too: "<br /><br /><h2>" ends as "<h2>". If the replacement contains
            // toReplace, or toReplace is empty, the loop never ends.
            while (result.Contains(toReplace))
                result = result.Replace(toReplace, replacement);

            return result;
        }

        public static string CorrectNameString(this string name)
        {
            try
            {
                // If parsing fails for any reason the name is returned unchanged.
                return IndividualPerson.Parse(name).ToString();
            }
            catch
            {
                return name;
            }
        }

        public static IndividualPersonName SplitIndividualPersonName(this string combinedName, CmsLanguageType? language)
        {
            string RemovePrefixesAtStart(string str, string[] prefixes)
            {
                foreach (var prefix in prefixes)
                {
                    // A prefix is removed only at the very start, with an optional extra dot, and
                    // only when whitespace follows, so "Dr." at the start of "Drake" is left
                    // alone. Only the first prefix in the list that matches is removed.
                    string regex = "^" + Regex.Escape(prefix) + @"(\.)?\s+";
                    string after = Regex.Replace(str, regex, string.Empty);

                    if (after.Length != str.Length)
                    {
                        return after;
                    }
                }

                return str;
            }

            var person = new IndividualPersonName();
            if (string.IsNullOrWhiteSpace(combinedName))
            {
                return person;
            }

            var separator = new[] { ' ' };
            var splittedName = combinedName.Trim(separator);

            if (language == CmsLanguageType.German || language == CmsLanguageType.Austria || language == CmsLanguageType.Swiss)
            {
                splittedName = RemovePrefixesAtStart(splittedName, new[] { "Fr.", "Dr.", "Dr", "Prof.", "Prof" });
            }
            else if (language == CmsLanguageType.English || language == CmsLanguageType.Ireland)
            {
                splittedName = RemovePrefixesAtStart(splittedName, new[] { "Mr.", "Mr", "Mrs.", "Mrs", "Miss", "Dr.", "Dr" });
            }

            // One part becomes the surname. Two parts give forename and surname. With more, the
            // first part is the forename and the rest are joined as the surname without
            // CorrectNameString.
            var nameParts = splittedName.Split(separator, StringSplitOptions.RemoveEmptyEntries);
            switch (nameParts.Length)
            {
                case 1:
                    {
                        person.Surname = CorrectNameString(splittedName);
                    }
                    break;

                case 2:
                    {
                        person.Forename = CorrectNameString(nameParts[0]);
                        person.Surname = CorrectNameString(nameParts[1]);
                    }
                    break;

                default:
                    {
                        person.Forename = CorrectNameString(nameParts[0]);

                        // Put the rest of the remaining parts to the surname
                        person.Surname = string.Join(" ", nameParts.Skip(1));
                    }
                    break;
            }
            return person;
        }

        public static string CorrectUppercase(this string text)
            => CorrectUppercase(text, new[] { ' ' }, " ");

        public static string CorrectUppercaseAndHyphenationString(this string text)
        {
            return CorrectUppercase(text, new[] { '-', ' ' }, "-");
        }

        public static string CorrectUppercaseSpacesString(this string text)
        {
            return CorrectUppercase(text, new[] { ' ' }, " ");
        }

        private static string CorrectUppercase(string text, char[] trimChars, string replaceString)
        {
            if (string.IsNullOrEmpty(text))
            {
                return string.Empty;
            }

            // Each part is lowered and then its first letter raised. With '-' and ' ' both as
            // separators, the parts are joined back with '-', so "anna maria" gives "Anna-Maria".
            // Empty parts from double separators remain as empty entries.
            string[] parts = text.Trim(trimChars).Split(trimChars);
            for (int i = 0; i < parts.Length; i++)
            {
                parts[i] = parts[i].ToLower().ToUpperFirstLetter();
            }
            return string.Join(replaceString, parts);
        }

        public static string RemoveProtocol(this string text)
        {
            return text.Replace("http://www.", "").Replace("https://www.", "");
        }

        public static string EnsureDoesntStartWith(this string text, params string[] prefixes)
        {
            // Only the first prefix in the list that matches is removed, once.
            foreach (string prefix in prefixes.Where(text.StartsWith))
            {
                return text.Substring(prefix.Length);
            }
            return text;
        }

        public static string EnsureEndsWith(this string text, string suffix)
        {
            if (!text.EndsWith(suffix))
                return text + suffix;
            return text;
        }

        public static string ReplaceIfStringStartsWith(this string text, string match, string replacement = "")
        {
            // On a match the whole text is replaced, not only the prefix; "Foobar" with "foo"
            // gives the replacement. The case is lowered using the current culture.
            return !string.IsNullOrEmpty(text) && text.ToLower().StartsWith(match.ToLower())
                ? replacement
                : text;
        }

        public static string EnsureDoesntEndWith(this string text, params string[] suffixes)
        {
            foreach (string suffix in suffixes.Where(text.EndsWith))
            {
                return text.Remove(text.Length - suffix.Length, suffix.Length);
            }
            return text;
        }

        public static bool IsValidEmail(this string emailAddress)
        {
            emailAddress = emailAddress.Trim();
            var regEx = new Regex(@"^(([^<>()[\]\\.,;:\s@\""]+(\.[^<>()[\]\\.,;:\s@\""]+)*)|(\"".+\""))@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\])|(([a-zA-Z\-0-9]+\.)+[a-zA-Z]{2,}))$");
            return regEx.IsMatch(emailAddress);
        }

        /// <summary>
        /// HTML-decodes a string.
        /// </summary>
        public static string HtmlDecode(this string text)
        {
            return HttpUtility.HtmlDecode(text);
        }

        /// <summary>
        /// HTML-encodes a string and returns the encoded string.
        /// </summary>
        public static string HtmlEncode(this string text, string nullReplacement = null)
        {
            return text == null ? nullReplacement : HttpUtility.HtmlEncode(text);
        }

        /// <summary>
        /// HTML-encodes a string and returns the encoded string. This one is used for HTML attributes.
        /// </summary>
        public static string HtmlAttributeEncode(this string text, string nullReplacement = null)
        {
            return text == null ? nullReplacement : HttpUtility.HtmlAttributeEncode(text);
        }

        /// <summary>
        /// Encodes a string for use in JavaScript.
        /// </summary>
        public static string JavaScriptStringEncode(this string value, bool addDoubleQuotes = true, string nullReplacement = null)
        {
            return value == null ? nullReplacement : HttpUtility.JavaScriptStringEncode(value, addDoubleQuotes);
        }

        public static string JavaScriptInsideHtmlAttributeEncode(this string value, bool addSingleQuotes = true, string nullReplacement = null)
        {
            if (value == null) { return nullReplacement; }

            // The JavaScript encoding runs first, then the HTML attribute encoding, because the
            // browser decodes the attribute before the script sees the value. Single quotes are
            // used for the enclosure when they are added.
            string replaced = HttpUtility.HtmlAttributeEncode(HttpUtility.JavaScriptStringEncode(value, false));
            return addSingleQuotes ? replaced.EncloseWith(@"'") : replaced;
        }

        public static string UrlEncode(this string text, string nullReplacement = null)
        {
            return text == null ? nullReplacement : HttpUtility.UrlEncode(text);
        }

        public static string UrlDecode(this string text, string nullReplacement = null)
        {
            return text == null ? nullReplacement : HttpUtility.UrlDecode(text);
        }

        public static string TrimNull(this string text, string nullReplacement = null, params char[] trimChars)
        {
            if (text == null)
            {
                return nullReplacement;
            }

            if (trimChars != null && trimChars.Length > 0)
            {
                return text.Trim(trimChars);
            }

            return text.Trim();
        }

        public static bool EqualsNoDiacritics(this string value, string value2, bool ignoreCase = true)
        {
            if (value is null && value2 is null)
            {
                return true;
            }
            if (value is null || value2 is null)
            {
                return false;
            }

            // IgnoreNonSpace makes accented letters equal to the plain letter, so "é" equals "e".
            CompareOptions options = CompareOptions.IgnoreNonSpace;
            if (ignoreCase)
            {
                options |= CompareOptions.IgnoreCase;
            }

            return string.Compare(value, value2, CultureInfo.InvariantCulture, options) == 0;
        }

        public static bool ContainsNoDiacritics(this string value, string value2, bool ignoreCase = true)
        {
            if (value is null && value2 is null)
            {
                return true;
            }
            if (value is null || value2 is null)
            {
                return false;
            }

            CompareOptions options = CompareOptions.IgnoreNonSpace;
            if (ignoreCase)
            {
                options |= CompareOptions.IgnoreCase;
            }

            var compareInfo = CultureInfo.InvariantCulture.CompareInfo;
            return compareInfo.IndexOf(value, value2, options) >= 0;
        }



        /// <summary>
        /// Returns number of found words from values2 in values1.
        /// Only counts when values2 contains more than one word.
        /// </summary>
        public static int MatchingWordsCountInString(this string values1, string values2)
        {
            string[] values1Array = values1.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            string[] values2Array = values2.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            int count = 0;

            foreach (string val in values1Array)
            {
                foreach (string par in values2Array)
                {
                    // Nothing is counted when values2 has one word or none. Every pair counts, so
                    // a word in values1 that contains two query words adds 2.
                    if (values2Array.Length > 1 && ContainsNoDiacritics(val, par))
                    {
                        count++;
                    }
                }
            }
            return count;
        }

        public static bool ContainsAllValuesNoDiacritics(this string value, IEnumerable<string> values, bool ignoreCase = true)
        {
            foreach (string val in values)
            {
                if (!value.ContainsNoDiacritics(val, ignoreCase))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Truncate a string at a maximum length.
        /// </summary>
        public static string Truncate(this string value, int maxLength)
        {
            if (!string.IsNullOrEmpty(value) && value.Length > maxLength)
            {
                return value.Substring(0, maxLength);
            }

            return value;
        }

        /// <summary>
        /// makes a string shorter and adds three dots if the string if longer than the initial length (and the dots should be included).
        /// </summary>
        public static string Shorten(this string value, int length, bool includingDots = false)
        {
            if (value == null) { return null; }

            if (value.Length <= length) { return value; }

            string dots = "...";
            int startLength = length;

            if (includingDots)
            {
                // With includingDots the three dots fit inside length; with length 10 the result
                // is 7 characters plus "...". A length below 3 gives a negative count, and
                // Substring throws.
                startLength = length - dots.Length;
            }

            return value.Truncate(startLength) + "...";
        }

        /// <summary>
        /// makes a string shorter and adds some substitution text if the string if longer than the initial length.
        /// The resulting string has similar parts of the original string at the beginning and at the end.
        /// </summary>
        public static string ShortenInMiddle(this string value, int length, string substitution = " ... ")
        {
            if (value == null) { return null; }

            if (value.Length <= length) { return value; }
            if (substitution.Length > length) { throw new ArgumentException("'substitution'.length exceeds 'length'"); }

            // Worked example: length 11 with " ... " (5 characters) keeps (11-5)/2 = 3 characters
            // from the start and 11-3-5 = 3 from the end, so the result is exactly length
            // characters. For an odd remainder the extra character goes to the end part.
            int replacementTextStart = (length - substitution.Length) / 2;

            string firstPart = value.Substring(0, replacementTextStart);

            int replacementTextEnd = value.Length - (length - firstPart.Length - substitution.Length);

            string lastPart = value.Substring(replacementTextEnd);

            return firstPart + substitution + lastPart;
        }

        /// <summary>
        /// Puts the string in single quotes and escapes quotes in the strings.
        /// </summary>
        public static string QuoteSqlString(this string value)
        {
            return value.Quote('\'', '\'');
        }


        /// <summary>
        /// Quotes the value with the given quote char. Double quotes are escaped in the value using the escapeChar.
        /// 
        /// Example - string test = @"Some""Value"; 
        /// test.Quote('"', '\'') -> "Some'"Value" 
        /// </summary>
        public static string Quote(this string value, char quote = '"', char escapeChar = '\\')
        {
            string quoteString = quote.ToString();

            // Only the quote character is escaped, never the escape character, so a value that
            // already ends in escapeChar can change meaning.
            string escapedValue = value.Replace(quoteString, $"{escapeChar}{quoteString}");

            return escapedValue.EncloseWith(quoteString);
        }

        /// <summary>
        /// Quotes a string value is the value is empty. Quotes the string with a double-quote-char and escapes
        /// existing internal double quotes with a backslash.
        /// 
        /// Null values are not affected.
        /// </summary>
        public static string QuoteEmpty(this string value, char quote = '"')
        {
            return value == string.Empty ? value.Quote(quote) : value;
        }


        public static string RemoveFromFirstOccurenceToEnd(this string value, string firstOccurenceValue, string nullReplacement = null)
        {
            if (value == null)
                return nullReplacement;

            int occurenceIndex = value.IndexOf(firstOccurenceValue);
            if (occurenceIndex == -1)
                return value;

            return value.Remove(occurenceIndex);
        }

        /// <summary>
        /// Replaces provided compare property with null value
        /// </summary>
        /// <param name="value"></param>
        /// <param name="compare">the string to be compared</param>
        /// <returns>string value</returns>
        public static string NullIfEqualTo(this string value, string compare = "")
        {
            // Null and any value equal to compare, ignoring case, both give null.
            return value is null || value.Equals(compare, StringComparison.InvariantCultureIgnoreCase) ? null : value;
        }

        /// <summary>
        /// Replaces empty string with null value
        /// </summary>
        /// <param name="value"></param>
        /// <returns>string value</returns>
        public static string NullIfEmpty(this string value)
        {
            return value.NullIfEqualTo(string.Empty);
        }

        /// <summary>
        /// Replaces empty whitespace strings with null value
        /// </summary>
        /// <param name="value"></param>
        /// <returns>string value</returns>
        public static string NullIfWhitespace(this string value)
        {
            return string.IsNullOrWhiteSpace(value) ? null : value;
        }

        public static string EmptyIfNull(this string value) => value ?? string.Empty;

        /// <summary>
        /// Returns true if string contains partial string while allowing comparison based on the comparison type
        /// </summary>
        /// <param name="source"></param>
        /// <param name="toCheck"></param>
        /// <param name="comp"></param>
        /// <returns></returns>
        public static bool Contains(this string source, string toCheck, StringComparison comp)
        {
            return source.IndexOf(toCheck, comp) >= 0;
        }

        /// <summary>
        /// Replaces the first occurence of a string with another.
        /// </summary>
        public static string ReplaceFirst(this string text, string search, string replace)
        {
            if (text is null)
            {
                return null;
            }

            int pos = text.IndexOf(search);
            if (pos < 0)
            {
                return text;
            }

            return text.Substring(0, pos) + replace + text.Substring(pos + search.Length);
        }

        /// <summary>
        /// Replaces the last occurence of a string with another.
        /// </summary>
        public static string ReplaceLast(this string text, string search, string replace)
        {
            if (text is null)
            {
                return null;
            }

            int pos = text.LastIndexOf(search);
            if (pos < 0)
            {
                return text;
            }

            return text.Substring(0, pos) + replace + text.Substring(pos + search.Length);
        }

        public static string Append(this string value, string suffix, string ifStringEndsWith, string separator)
        {
            // ifStringEndsWith and separator are not used. Non-blank text is trimmed at the end,
            // ends with a period, and gets a space: "Hi" with "there" gives "Hi. there".
            return (string.IsNullOrWhiteSpace(value) ? "" : value.TrimEnd().EnsureEndsWith(".") + " ") + suffix;
        }

        /// <summary>
        /// Removes all whitespaces from the string.
        /// </summary>

        public static string RemoveWhitespaces(this string value)
        {
            if (value is null)
                return value;

            return _rWhitespaces.Replace(value, "");
        }

        private static readonly Regex _rWhitespaces = new Regex(@"\s", RegexOptions.Compiled);

        /// <summary>
        /// Returns the string found between two supplied O(n) where n is
        /// length of the string.
        /// 
        /// If string is not found then returns an empty string.
        /// </summary>
        /// <param name="s">string to search the string in.</param>
        /// <param name="first">string to search for which comes before the
        /// string we wish to find.</param>
        /// <param name="last">string to search for which comes after the
        /// string we which to find.</param>
        /// <returns>string which compromises of the string between the two
        /// string delimnators. If string is not found then returns an
        /// empty string.</returns>
        public static string ExtractStringBetweenTwoStrings(this string s, string first, string last)
        {
            int indexOfStringStart = s.IndexOf(first, StringComparison.InvariantCultureIgnoreCase);

            if (indexOfStringStart >= 0)
            {
                // returns only one value so add first string to index
                // function only returns starting index.
                indexOfStringStart += first.Length;

                // This second search compares ordinally, while the first ignores case. The test ">
                // 0" is enough, because the end search starts after the first string.
                int indexOfStringEnd = s.IndexOf(last, indexOfStringStart);

                if (indexOfStringEnd > 0)
                {
                    return s.Substring(indexOfStringStart, indexOfStringEnd - indexOfStringStart);
                }
            }

            return "";
        }

        /// <summary>
        /// Converts a string to another text encoding.
        /// </summary>
        /// <param name="s">String to convert.</param>
        /// <param name="destinationEncoding">Target encoding of the string.</param>
        /// <param name="sourceEncoding">Source encoding of the string (assuming Encoding.Default, if null).</param>
        /// <returns>The string in the target encoding.</returns>
        public static string ConvertTo(this string s, System.Text.Encoding destinationEncoding, System.Text.Encoding sourceEncoding = null)
        {
            if (s is null)
            {
                return s;
            }

            // Encoding.Default depends on the platform: it is UTF-8 on .NET Core and the system
            // ANSI code page on .NET Framework.
            sourceEncoding = sourceEncoding ?? System.Text.Encoding.Default;

            var convertedBytes = System.Text.Encoding.Convert(sourceEncoding, destinationEncoding, sourceEncoding.GetBytes(s));

            return destinationEncoding.GetString(convertedBytes);
        }

        /// <summary>
        /// Returns a boolean value whether the <see cref="System.String"/> instance is digits only.
        /// If the <see cref="System.String"/> instance is empty then this method returns a <see langword="true"/> value.
        /// </summary>
        /// <param name="s">The <see cref="System.String"/> instance to check.</param>
        /// <returns>A boolean value whether the <see cref="System.String"/> instance is digits only.</returns>
        public static bool IsDigitsOnly(this string s)
        {
            if (s is null)
            {
                return false;
            }

            foreach (char ch in s)
            {
                // Only ASCII 0-9 count as digits, not other Unicode digits. The empty string gives
                // true, as it has no non-digit character.
                if (ch < '0' || ch > '9')
                {
                    return false;
                }
            }

            return true;
        }

        private static readonly Regex _rSplitWords = new Regex(@"(\w+\b\W*)", RegexOptions.Compiled);

        /// <summary>
        /// Returns separate words of the string that are close to the specified length.
        /// </summary>
        /// <param name="s">The string to split.</param>
        /// <param name="maximumStringLength">The number of resulting characters but should not exceed this number.</param>
        /// <param name="trimEnd">If true, the end of the resulting string is trimmed - false otherwise.</param>
        /// <returns>An array of strings.</returns>
        public static IEnumerable<string> SplitWords(this string s, int maximumStringLength, bool trimEnd = true)
        {
            string originalS = "";

            foreach (Match m in _rSplitWords.Matches(s))
            {
                var addS = trimEnd ? m.Value.TrimEnd() : m.Value;

                // A single word longer than maximumStringLength is never split; it is returned
                // whole. When the very first word is already too long, an empty string is returned
                // before it.
                if (originalS.Length + addS.Length > maximumStringLength)
                {
                    yield return trimEnd ? originalS.TrimEnd() : originalS;
                    originalS = "";
                }

                // The untrimmed match is appended, so the spacing between words is kept and only
                // the end of each chunk is trimmed.
                originalS += m.Value;
            }

            if (originalS.Length > 0)
            {
                yield return trimEnd ? originalS.TrimEnd() : originalS;
            }
        }

        public static string ToUpperFirstLetter(this string value)
        {
            if (value.IsEmptyOrWhiteSpace())
            {
                return string.Empty;
            }
            char[] a = value.ToCharArray();
            a[0] = char.ToUpper(a[0]);
            return new string(a);
        }

        public static bool IsEmptyOrWhiteSpace(this string value)
        {
            // Null is treated as empty, so null gives true.
            return (value.IsEmpty() || value.All((t) => char.IsWhiteSpace(t)));
        }

        public static bool IsEmpty(this string value)
        {
            return value == null || value.Length == 0;
        }
    }
}
