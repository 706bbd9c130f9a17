using System.Text;
using System.Globalization;

namespace Jaldazo.Utils.Extensions
{
    /// <summary>
    /// Extension methods for the char structure
    /// </summary>
    public static class CharExtensions
    {
        /// <summary>
        /// Removes diactrics from a char. Resulting in ä -> a and so on
        /// </summary>
        public static char RemoveDiactric(this char c)
        {
            // Decomposition splits a letter from its marks. For example 'ä' becomes 'a' followed
            // by a combining diaeresis.
            string stFormD = c.ToString().Normalize(NormalizationForm.FormD);
            int len = stFormD.Length;

            for (int i = 0; i < len; i++)
            {
                System.Globalization.UnicodeCategory uc = System.Globalization.CharUnicodeInfo.GetUnicodeCategory(stFormD[i]);
                if (uc != UnicodeCategory.NonSpacingMark)
                {
                    // Returns the first code unit that is not a combining mark.
                    return (stFormD[i]);
                }
            }
            // Reached only if every code unit is a non-spacing mark. In that case the input is
            // returned unchanged.
            return c;
        }
    }
}
