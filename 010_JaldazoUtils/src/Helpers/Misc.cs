/*
 * Static helpers that hash strings to bucket numbers, cut text to a line width and convert between
 * dates and year-month period numbers. Others join path segments, escape XML and CSV values, fall
 * back to defaults for null or empty input, parse the runtime environment, and convert money
 * amounts between major and minor units. They share no state; CombinePaths builds on JoinPaths,
 * and CleanCSVString builds on RemoveCRLFT.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Globalization;

using Jaldazo.Utils.Money;
using Jaldazo.Utils.Enums;

namespace Jaldazo.Utils.Helpers
{
    public static class Misc
    {
        /// <summary>
        /// Gets the integer hash value
        /// </summary>
        /// <param name="text">The text to create the hash from</param>
        /// <param name="upperRange">The max amount of ranges</param>
        /// <returns>The hash used for AB-testing</returns>
        public static int GetIntHash(string text, int upperRange = 1000)
        {
            var returnValue = 0;

            using (var md5 = MD5.Create())
            {
                var unicode = Encoding.UTF8.GetBytes(text);
                var hash = md5.ComputeHash(unicode);
                var shiftBy = 0;
                // Reads the first four MD5 bytes as a big-endian int: hash[3] is shifted by 0,
                // hash[2] by 8, hash[1] by 16 and hash[0] by 24. The sum can be negative, but
                // Math.Abs of the remainder still lands in 0 to upperRange - 1, and the same text
                // always gets the same bucket.
                for (int i = 3; i >= 0; --i)
                {
                    returnValue += (hash[i] << shiftBy++ * 8);
                }

                return Math.Abs(returnValue % upperRange);
            }
        }

        public class TextModification
        {
            /// <summary>
            /// Returns only the first line of the wrap, not the whole wrapped text. Example: "hello
            /// world" with width 8 is cut at the last space before position 8 and gives "hello".
            /// With width 5, the character at 5 is a space, so "hello" comes back directly. With no
            /// space in range, the text is cut at width.
            /// </summary>
            public static string WordWrap(string text, int width)
            {
                string retVal = "";
                if (text.Length <= width)
                {
                    retVal = text;
                }
                else if (char.IsWhiteSpace(text[width]))
                {
                    retVal = text.Substring(0, width);
                }
                else
                {
                    int nSpaceIndex = text.Substring(0, width).LastIndexOf(" ");
                    retVal = text.Substring(0, nSpaceIndex >= 0 ? nSpaceIndex : width);
                }
                return retVal;
            }
        }

        // Convert DateTime object to integers.
        public static int DateToPeriod(DateTime date)
        {
            // Year times 100 plus month, so the month takes the last two digits and periods sort
            // in date order.
            return date.Year * 100 + date.Month;
        }

        public static DateTime PeriodToDate(int period, bool lastDayOfMonth = false)
        {
            // Splits the period back into year and month. A month outside 1 to 12 makes the
            // DateTime constructor throw ArgumentOutOfRangeException.
            int jahr = period / 100;
            int monat = period - (jahr * 100);
            DateTime datum1 = new DateTime(jahr, monat, 1);

            if (lastDayOfMonth)
            {
                // The first day of the next month minus one day gives the last day, which also
                // covers leap years.
                datum1 = datum1.AddMonths(1).AddDays(-1);
            }

            return datum1;
        }

        public static string JoinPaths(params string[] paths)
        {
            return JoinPaths('/', paths);
        }

        /// <summary>
        /// Index 0 loses its trailing separators and gets one, the last element loses its leading
        /// ones, and middle elements are trimmed on both sides and get one. Null entries are
        /// skipped. Example: "a/", "/b/", "/c" gives "a/b/c". A null last entry leaves a trailing
        /// separator, and a single entry always gets one.
        /// </summary>
        public static string JoinPaths(char separator = '/', params string[] paths)
        {
            StringBuilder combiner = new StringBuilder();
            for (int i = 0; i < paths.Length; i++)
            {
                if (paths[i] != null)
                {
                    if (i == 0)
                    {
                        combiner.Append(paths[i].TrimEnd(separator) + separator);
                    }
                    else if (i == paths.Length - 1)
                    {
                        combiner.Append(paths[i].TrimStart(separator));
                    }
                    else
                    {
                        combiner.Append(paths[i].Trim(separator) + separator);
                    }
                }
            }

            return combiner.ToString();
        }

        public static string CombinePaths(string path1, string path2, char separator = '/')
        {
            return Misc.JoinPaths(separator, path1, path2);
        }

        #region Text

        public static string CleanXmlString(string value)
        {
            if (value == null)
            {
                return null;
            }

            // & is replaced first, so the ampersands of the entities added afterwards are not
            // escaped again.
            return value.Replace("&", "&amp;")
                .Replace("\"", "&quot;")
                .Replace("'", "&apos;")
                .Replace("<", "&lt;")
                .Replace(">", "&gt;");
        }

        /// <summary>
        /// Null becomes an empty string. Separators are swapped for replaceSeparatorWith when it is
        /// given. RemoveCRLFT then strips line breaks, tabs and any separators still present, so
        /// without a replacement the separators are deleted.
        /// </summary>
        public static string CleanCSVString(object value, string separator = ";", string replaceSeparatorWith = null)
        {
            var cleaned =  string.Empty;

            if (value != null)
            {
                cleaned = value.ToString();

                if (replaceSeparatorWith != null)
                {
                    cleaned = cleaned.Replace(separator, replaceSeparatorWith);
                }

                cleaned = RemoveCRLFT(cleaned, separator);
            }

            return cleaned;
        }

        /// <summary>
        /// Quotes a field for CSV files
        /// </summary>
        /// <param name="value">Field to quote</param>
        /// <param name="columnSeparator">Character to use for column separator (default = ",")</param>
        /// <param name="maxOutpuLength">Maximum length for value</param>
        /// <param name="cultureInfo">Culture info to apply to value</param>
        /// <returns>Quoted string for CSV output</returns>
        public static string QuoteCsvField(object value, string columnSeparator = ",", int maxOutpuLength = int.MaxValue, CultureInfo cultureInfo = null)
        {
            if (value == null)
            {
                return "";
            }

            // Dates ignore cultureInfo: midnight values print as yyyy-MM-dd, and other values add
            // a 24-hour time.
            if (value is DateTime)
            {
                if (((DateTime)value).TimeOfDay.TotalSeconds == 0)
                {
                    return ((DateTime)value).ToString("yyyy-MM-dd");
                }

                return ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss");
            }

            string output;

            if (cultureInfo != null)
            {
                output = string.Format(cultureInfo, "{0}", value);
            }
            else
            {
                output = string.Format(cultureInfo, "{0}", value);
            }

            // Truncation happens before quoting, so a quoted field can exceed maxOutpuLength by
            // its quotes and doubled inner quotes.
            if (output.Length > maxOutpuLength)
                output = output.Substring(0, maxOutpuLength);

            // Fields containing the separator, a quote or a line break are wrapped in quotes with
            // inner quotes doubled, e.g. a"b becomes "a""b".
            if (output.Contains(columnSeparator) || output.Contains("\"") || output.Contains("\n") || output.Contains("\r"))
                output = '"' + output.Replace("\"", "\"\"") + '"';

            return output;
        }

        /// <summary>
        /// Null or empty input gives an empty string. Each extra string in remove is deleted along
        /// with \n, \t and \r. An empty extra string makes string.Replace throw ArgumentException.
        /// </summary>
        public static string RemoveCRLFT(string value, params string[] remove)
        {
            if (string.IsNullOrEmpty(value))
            {
                return "";
            }

            var removal = new[] { "\n", "\t", "\r" };
            if (remove != null && remove.Any())
            {
                removal = removal.Concat(remove).ToArray();
            }

            var cleaned = value;
            foreach (var toRemove in removal)
            {
                cleaned = cleaned.Replace(toRemove, string.Empty);
            }

            return cleaned;
        }

        public static string Truncate(string source, int length)
        {
            if (string.IsNullOrEmpty(source))
            {
                return source;
            }

            if (source.Length > length)
            {
                source = source.Substring(0, length);
            }

            return source;
        }

        public static string TrimAndRemoveDuplicates(string source, string characterToTrim)
        {
            if (string.IsNullOrEmpty(source))
            {
                return source;
            }

            // Splitting with RemoveEmptyEntries and rejoining collapses runs of the character and
            // drops it at both ends: "--a---b-" with "-" gives "a-b".
            var splitted = source.Split(new[] { characterToTrim }, StringSplitOptions.RemoveEmptyEntries);
            return string.Join(characterToTrim, splitted);
        }

        #endregion

        #region Null Handling

        /// <summary>
        /// An empty string also counts as missing and returns defaultValue; IsNull below behaves
        /// the same way.
        /// </summary>
        public static string DefaultIfNull(string value, string defaultValue = "")
        {
            if (string.IsNullOrEmpty(value))
            {
                return defaultValue;
            }

            return value;
        }

        public static T DefaultIfNull<T>(T? value) where T: struct
        {
            return value ?? default(T);
        }

        public static T DefaultIfNull<T>(T? value, T defaultValue) where T: struct
        {
            return value ?? defaultValue;
        }

        public static string IsNull(string value, string defaultValue = "")
        {
            if (string.IsNullOrEmpty(value))
            {
                return defaultValue;
            }

            return value;
        }

        public static int DefaultInt(string value, int defaultValue = 0)
        {
            if (string.IsNullOrEmpty(value))
            {
                return defaultValue;
            }

            // Convert.ToInt32 throws FormatException for non-numeric text and OverflowException
            // outside the int range.
            return Convert.ToInt32(value);
        }

        #endregion

        /// <summary>
        /// Genearte a "unique" hash from a string.
        /// </summary>
        /// <param name="str">String to hash</param>
        /// <returns>A "unique" number</returns>
        public static int S5Hash(string str) {
		    long hash = 0;

            if (str.Length == 0) {
			    return (int)hash;
            }

		    for (int i = 0; i < str.Length; i++) {
			    int character = str[i];
			    // (hash << 5) - hash equals hash * 31, so each step computes hash * 31 +
			    // character. Example: "ab" gives 97, then 97 * 31 + 98 = 3105. The final cast
			    // keeps the low 32 bits, which is the same result as doing the arithmetic in int
			    // with wraparound.
			    hash = ((hash<<5)-hash)+character;
			    hash = hash & hash;
		    }

		    return (int)hash;
        }

        public static RuntimeEnvironment ParseEnvironment(string s)
        {
            // Matching ignores case. Null input, unknown names and failed parses fall back to
            // Test. Enum.TryParse also accepts numeric strings, even ones that match no defined
            // member.
            bool modeParseResult = Enum.TryParse(s, true, out RuntimeEnvironment result);

            if (!modeParseResult)
            {
                return RuntimeEnvironment.Test;
            }

            return result;
        }

        public static int ConvertToMinorUnits(Money.Money money)
        {
            return ConvertToMinorUnits(money.Amount);
        }

        /// <summary>
        /// Converts the amount to minor units (2.000000M => 200)
        /// </summary>
        public static int ConvertToMinorUnits(decimal amount)
        {
            // Convert.ToInt32 rounds half to even: 2.005 becomes 200.5 and then 200, while 2.015
            // becomes 201.5 and then 202. Amounts beyond the int range throw OverflowException.
            return Convert.ToInt32(amount * 100);
        }

        /// <summary>
        /// Converts the amount to major units (200 => 2.000000M)
        /// </summary>
        public static decimal ConvertToMajorUnits(long amount)
        {
            // Exact decimal division, so 250 gives 2.5 with no floating-point error.
            return amount / 100m;
        }
    }
}
