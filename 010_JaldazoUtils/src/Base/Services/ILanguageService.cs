using System.Collections.Generic;

namespace Jaldazo.Utils.Base.Services
{
	/// <summary>
	/// Keeps the translations read by ReadTexts for the given language ids in application state.
	/// </summary>
	public interface ILanguageService
	{
		List<AppTranslation> Texts { get; }

		IDictionary<string, string> Translations { get; }

		/// <summary>
		/// Reads Translations from the server and keep them in application state
		/// </summary>
		/// <param name="languages"></param>
		void ReadTexts(List<int> languages);

		string GetTranslation(string translationKey);
	}
}
