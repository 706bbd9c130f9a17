/*
 * Strips accents and other combining marks from text by decomposing it to Unicode FormD, dropping
 * non-spacing marks and recomposing to FormC; null comes back unchanged.
 */
using System.Globalization;
using System.Text;

namespace Jaldazo.Utils.Base
{
	public class StringHelper
	{
		public static string RemoveDiacritics(string text)
		{
			if (text == null)
			{
				return text;
			}

			string normalizedString = text.Normalize(NormalizationForm.FormD);
			StringBuilder stringBuilder = new StringBuilder();

			for (int i = 0; i < normalizedString.Length; i++)
			{
				char c = normalizedString[i];
				// For example "é" decomposes to "e" plus a combining acute accent, and only the
				// "e" is kept.
				if (CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark)
				{
					stringBuilder.Append(c);
				}
			}

			return stringBuilder.ToString().Normalize(NormalizationForm.FormC);
		}
	}
}
