/*
 * Loads a translation table for one language from an embedded JSON file and answers lookups from
 * it. If ReadTexts has never run, GetTranslation loads English on first use. ReadTexts replaces
 * the whole table and raises PropertyChanged so bound views can refresh.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using Jaldazo.Utils.Base.Services;
using Jaldazo.XamarinApp.Enums;
using Newtonsoft.Json;
using Xamarin.Forms;

namespace Jaldazo.XamarinApp.Services
{
    public class LanguageService : ILanguageService, INotifyPropertyChanged
    {
        public List<AppTranslation> Texts { get; private set; } = new List<AppTranslation>();

        public IDictionary<string, string> Translations { get; private set; }

        public string GetTranslation(string translationKey)
        {
            if (Translations == null)
                ReadTexts(new List<int> { (int)ELanguageCodes.en });
            return Translations[translationKey];
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public void ReadTexts(List<int> languages)
        {
            // Only the first language id is used, and an empty list throws.
            string lang = GetCodeById(languages[0]);

            var reader = new EmbeddedRessourceReader();
            // For example, the id of ELanguageCodes.en reads "en.trans.json".
            string content = reader.ReadAsString(lang + ".trans.json");
            Translations = new TranslationDictionary(JsonConvert.DeserializeObject<Dictionary<string, string>>(content));

            try
            {
                // A disposed subscriber must not turn a language switch into a crash, so that case
                // is caught.
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Translations)));
            }
            catch (ObjectDisposedException)
            {
                // intentionally catch to prevent call on no longer running app
            }
        }

        public string GetCodeById(int languageId)
        {
            // Yields the enum member name; an id with no matching member gives its digits instead.
            return ((ELanguageCodes)languageId).ToString();
        }
    }
}
