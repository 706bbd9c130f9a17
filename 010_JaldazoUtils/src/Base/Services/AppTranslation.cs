/*
 * Holds one translated text, keyed by a language id and a translation key, as a mutable record set
 * through its constructor.
 */
namespace Jaldazo.Utils.Base.Services
{
	public class AppTranslation
	{
		public AppTranslation(int languageId, string translationKey, string translation)
		{
			LanguageId = languageId;
			TranslationKey = translationKey;
			Translation = translation;
		}

		public int LanguageId { get; set; }
		public string TranslationKey { get; set; }
		public string Translation { get; set; }
	}
}
