/*
 * Checks that Settings and LanguageSettings build typed settings from string key-value pairs.
 */
using System;
using System.Collections.Generic;
using Jaldazo.Utils.Settings;
using Xunit;

namespace Jaldazo.Utils.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void SettingsAreConvertedToPropertyTypes()
        {
            // "42" becomes an int, "True" a bool and "[3,5]" an int array; the unknown key is
            // ignored.
            var settings = Settings.Settings.CreateSettings(new Dictionary<string, string>
            {
                { "AgoraId", "42" },
                { "ByBill", "True" },
                { "AesKey", "key" },
                { "AllowedPaymentMethodsForCheckoutPaymentMomentAfterSale", "[3,5]" },
                { "NoSuchSetting", "x" },
            });

            Assert.Equal(42, settings.AgoraId);
            Assert.True(settings.ByBill);
            Assert.Equal("key", settings.AesKey);
            Assert.Equal(new[] { 3, 5 }, settings.AllowedPaymentMethodsForCheckoutPaymentMomentAfterSale);
            // An empty string for an int setting is not skipped but throws FormatException.
            Assert.Throws<FormatException>(() => Settings.Settings.CreateSettings(new Dictionary<string, string> { { "AgoraId", "" } }));
        }

        [Fact]
        public void LanguageSettingsAreReadPerLanguageWithDefault()
        {
            // LANGUAGE_ values are JSON objects keyed by language id, and LanguageID picks the
            // language the top-level properties read from.
            var values = new Dictionary<string, string>
            {
                { "LANGUAGE_ShopUrl", "{\"1\": \"https://de.example\", \"2\": \"https://en.example\"}" },
                { "LANGUAGE_FeatureAmazonPay", "{\"2\": true}" },
                { "LANGUAGE_PaymentMethodsOrder", "not json" },
                { "LanguageID", "2" },
            };

            var languages = LanguageSettings.CreateLanguageSettings(values);

            Assert.Equal("https://de.example", languages[1].ShopUrl);
            // Language 1 has no FeatureAmazonPay entry and gets false.
            Assert.False(languages[1].FeatureAmazonPay);
            Assert.Equal("https://en.example", languages.ShopUrl);
            Assert.True(languages.FeatureAmazonPay);
            // Text that is not JSON leaves the value null, and an unknown language id gives nulls.
            Assert.Null(languages.PaymentMethodsOrder);
            Assert.Null(languages[99].ShopUrl);

            values.Remove("LanguageID");
            // Without LanguageID, creation throws, and Assert.Throws requires exactly
            // System.Exception.
            Assert.Throws<Exception>(() => LanguageSettings.CreateLanguageSettings(values));
        }
    }
}
