/*
 * Classifies and maps CmsLanguageType values, treating zero or single-bit values as unique
 * languages and multi-bit values as combinations. The listing helpers split the enum's members
 * into these two groups with IsUniqueLanguage, and the base helpers break a combination into its
 * parts with the GetFlags extension, dropping All. Further helpers match an element's language
 * against a filter, convert from ints and country codes, and choose the language whose
 * translations stand in for a regional one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jaldazo.Utils.Extensions;

namespace Jaldazo.Utils.Enums
{
	#region :: CmsLanguage ::

	public class CmsLanguage
	{
		public static IEnumerable<CmsLanguageType> GetAll()
		{
			return GetUniqueLanguages().Concat(GetCombinations());
		}

		public static IEnumerable<CmsLanguageType> GetUniqueLanguages()
		{
			return Enum.GetValues(typeof(CmsLanguageType)).Cast<CmsLanguageType>().Where(x => IsUniqueLanguage(x));
		}

		public static IEnumerable<CmsLanguageType> GetCombinations()
		{
			return Enum.GetValues(typeof(CmsLanguageType)).Cast<CmsLanguageType>().Where(x => !IsUniqueLanguage(x));
		}

		/// <summary>
		/// When SupportsSelectedAll is true, SelectedAll is left out of the combinations; otherwise
		/// this matches the parameterless overload.
		/// </summary>
		public static IEnumerable<CmsLanguageType> GetCombinations(bool SupportsSelectedAll)
		{
			if (SupportsSelectedAll)
				return Enum.GetValues(typeof(CmsLanguageType)).Cast<CmsLanguageType>().Where(x => !IsUniqueLanguage(x)).Except(new List<CmsLanguageType> { CmsLanguageType.SelectedAll });
			else
				return Enum.GetValues(typeof(CmsLanguageType)).Cast<CmsLanguageType>().Where(x => !IsUniqueLanguage(x));
		}

		/// <summary>
		/// Collects the parts of every combination except NichtDACH, without All, and removes
		/// duplicates that several combinations share.
		/// </summary>
		public static IEnumerable<CmsLanguageType> GetCombinationBases()
		{
			var list = new List<CmsLanguageType>();

			foreach (var item in GetCombinations().Except(new List<CmsLanguageType> { CmsLanguageType.NichtDACH }))
			{
				var bases = item.GetFlags().Except(new List<CmsLanguageType> { CmsLanguageType.All });
				list.AddRange(bases);
			}

			return list.Distinct();
		}

		/// <summary>
		/// A unique language yields just itself; a combination yields its parts without All.
		/// </summary>
		public static IEnumerable<CmsLanguageType> GetAllFrom(CmsLanguageType language)
		{
			if (!IsUniqueLanguage(language))
				return language.GetFlags().Except(new List<CmsLanguageType> { CmsLanguageType.All }).Distinct();
			else
				return new List<CmsLanguageType> { language };
		}

		public static IEnumerable<CmsLanguageType> GetBasesFromCombination(CmsLanguageType combination)
		{
			return combination.GetFlags().Except(new List<CmsLanguageType> { CmsLanguageType.All }).Distinct();
		}

		/// <summary>
		/// Zero or a power of two: for 4, (4 - 1) &amp; 4 is 0, so unique; for 6, 5 &amp; 6 is 4,
		/// so a combination.
		/// </summary>
		public static bool IsUniqueLanguage(CmsLanguageType value)
		{
			return value == 0 ||
				((int)value - 1 & (int)value) == 0;
		}

		/// <summary>
		/// All on either side always matches; otherwise the element must contain every bit of the
		/// filter, and a zero filter matches anything because HasFlag of zero is true.
		/// </summary>
		public static bool IsMatch(CmsLanguageType elementLanguage, CmsLanguageType filterLanguage)
		{
			return elementLanguage == CmsLanguageType.All || filterLanguage == CmsLanguageType.All ||
				(elementLanguage.HasFlag(filterLanguage));
		}

		/// <summary>
		/// Plain cast with no range check, so any int becomes a value even without a named member.
		/// </summary>
		public static CmsLanguageType FromInt(int language) => (CmsLanguageType)language;

		/// <summary>
		/// Takes the first two characters of the member name; a name shorter than two characters
		/// throws.
		/// </summary>
		public static string GetShortText(CmsLanguageType language) => language.ToString().Substring(0, 2);

		/// <summary>
		/// Country codes without a case here throw ArgumentException rather than returning a
		/// default.
		/// </summary>
		public static CmsLanguageType FromCountryCode(CountryCode countryCode)
		{
			switch (countryCode)
			{
				case CountryCode.DE:
					return CmsLanguageType.German;

				case CountryCode.US:
					return CmsLanguageType.International;

				case CountryCode.CH:
					return CmsLanguageType.Swiss;

				case CountryCode.SE:
					return CmsLanguageType.Swedish;

				case CountryCode.AT:
					return CmsLanguageType.Austria;

				case CountryCode.DK:
					return CmsLanguageType.Denmark;

				case CountryCode.GB:
					return CmsLanguageType.GreatBritain;

				case CountryCode.IT:
					return CmsLanguageType.Italy;

				case CountryCode.FR:
					return CmsLanguageType.France;

				case CountryCode.ES:
					return CmsLanguageType.Spain;

				case CountryCode.NL:
					return CmsLanguageType.Netherlands;

				case CountryCode.BE:
					return CmsLanguageType.Belgium;

				case CountryCode.IE:
					return CmsLanguageType.Ireland;

				case CountryCode.FI:
					return CmsLanguageType.Finland;

				case CountryCode.PL:
					return CmsLanguageType.Poland;

				case CountryCode.PT:
					return CmsLanguageType.Portugal;

				case CountryCode.CZ:
					return CmsLanguageType.CzechRepublic;

				default:
					throw new ArgumentException($"No CMS language type for country {countryCode}.");
			}
		}

		/// <summary>
		/// Regional languages fall back to a base language for translations; any other value maps
		/// to itself.
		/// </summary>
		public static CmsLanguageType GetLanguageForTranslationFallback(CmsLanguageType language)
		{
			switch (language)
			{
				case CmsLanguageType.Swiss:
				case CmsLanguageType.Austria:
					return CmsLanguageType.German;

				case CmsLanguageType.Ireland:
				case CmsLanguageType.English:
					return CmsLanguageType.International;

				case CmsLanguageType.Belgium:
					return CmsLanguageType.Netherlands;

				default:
					return language;
			}
		}
	}

	#endregion :: CmsLanguage ::
}
