using System.Linq;
using System.Text;

namespace Jaldazo.Utils.Helpers
{
    public static class FileHelper
    {
        // What Windows forbids in a file name, a superset of what Unix forbids ('\0' and '/').
        private static readonly char[] InvalidFilenameChars =
            Enumerable.Range(0, 32).Select(c => (char)c).Concat("\"<>|:*?\\/".ToCharArray()).ToArray();

        /// <summary>
        /// Replaces every char that is not allowed in a file name with replacement.
        /// </summary>
        public static string GetValidFilname(string filename, string replacement)
        {
            if (string.IsNullOrEmpty(filename))
            {
                return filename;
            }

            var result = new StringBuilder(filename.Length);
            foreach (var c in filename)
            {
                if (InvalidFilenameChars.Contains(c))
                {
                    result.Append(replacement);
                }
                else
                {
                    result.Append(c);
                }
            }

            return result.ToString();
        }
    }
}
