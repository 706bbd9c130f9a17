/*
 * Reads texts from the files shipped with the app. English is used when ReadTexts is not called,
 * German after ReadTexts with its code, and both must have the same set of keys.
 */
using System.Collections.Generic;
using System.Linq;
using Jaldazo.XamarinApp.Enums;
using Jaldazo.XamarinApp.Services;
using Xunit;

namespace Jaldazo.XamarinApp.Tests
{
    public class LanguageServiceTests
    {
        [Fact]
        public void TextsAreReadFromTheShippedFiles()
        {
            // Without ReadTexts the English file is read; an unknown key throws.
            var english = new LanguageService();
            Assert.Equal("About us", english.GetTranslation("AccountAboutModel_Title"));
            // A missing key throws and does not fall back to a default text.
            Assert.Throws<KeyNotFoundException>(() => english.GetTranslation("NoSuchKey"));

            var german = new LanguageService();
            string changed = null;
            german.PropertyChanged += (s, e) => changed = e.PropertyName;
            // ReadTexts takes language ids as ints and raises PropertyChanged for Translations.
            german.ReadTexts(new List<int> { (int)ELanguageCodes.de });
            Assert.Equal(nameof(LanguageService.Translations), changed);
            Assert.Equal("Über uns", german.GetTranslation("AccountAboutModel_Title"));
            // The keys are sorted first, so only their order may differ between the two files.
            Assert.Equal(english.Translations.Keys.OrderBy(k => k), german.Translations.Keys.OrderBy(k => k));
        }
    }
}
