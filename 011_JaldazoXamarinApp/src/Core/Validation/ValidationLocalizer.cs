/*
 * Looks up validation message texts in the shared LocalizationTexts table and falls back to a
 * given default; the mandatory variant falls back to the key itself, e.g. a missing key "Foo"
 * returns "Foo".
 */
using Jaldazo.Shop.ViewModels.Localization;

namespace Jaldazo.XamarinApp.Core.Validation
{
    public class ValidationLocalizer : ILocalizer
    {
        public string GetMandatoryTranslation(string translationKey)
        {
            return GetTranslation(translationKey, translationKey);
        }

        public string GetTranslation(string translationKey, string defaultValue)
        {
            if (TryGetTranslation(translationKey, out var text))
            {
                return text;
            }

            return defaultValue;
        }

        private bool TryGetTranslation(string translationKey, out string text)
        {
            return LocalizationTexts.Texts.TryGetValue(translationKey, out text);
        }
    }
}
