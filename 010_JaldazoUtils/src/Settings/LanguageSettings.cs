/*
 * Builds per-language settings objects from a flat string dictionary whose entries hold JSON maps
 * from language id to value. CreateLanguageSettings walks the public properties of
 * LanguageSettings and looks up a key made of Prefix plus each property name. It parses that key's
 * value as a JSON object keyed by language id and writes each value into the LanguageSettings
 * instance for that id, creating the instance on first use. The filled map and the required
 * "LanguageID" value are then wrapped in a LanguageSettingsCollection, whose own members read from
 * that default language.
 */
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Jaldazo.Utils.Settings
{
	public class LanguageSettings : ILanguageSettings
	{
        /// <summary>
        /// Prepended to each property name to form the lookup key, so ShopUrl is read from
        /// "LANGUAGE_ShopUrl".
        /// </summary>
        public static readonly string Prefix = "LANGUAGE_";
		#region ILanguageSettings Members

        public string AffilinetPassword { get; protected set; }
        public string BingAuthCode { get; protected set; }
        public System.Collections.Generic.IList<byte> CheckoutMethods { get; protected set; }
        public string CheckoutSealShopName { get; protected set; }
        public string FacebookPage { get; protected set; }
        public bool FeatureAmazonPay { get; protected set; }
        public bool FeatureBarzahlen { get; protected set; }
        public bool FeatureHasMobileApp { get; protected set; }
        public bool FeatureAmazonSignIn { get; protected set; }
        public bool FeaturePaydirekt { get; protected set; }
        public bool FeaturePrePayment { get; protected set; }
        public bool FeatureSofortueberweisung { get; protected set; }
        public bool FeatureUsePayPalPostPayment { get; protected set; }
        public bool FeatureUseShippingAddressForm { get; protected set; }
        public System.Collections.Generic.IList<decimal> FilterPrices { get; protected set; }
        public string ImageRootFolder { get; protected set; }
        public string ImageRootUrl { get; protected set; }
        public string IncentiveMonitorRecipients { get; protected set; }
        public string InstagramPage { get; protected set; }
        public string IPaymentErrorUrl { get; protected set; }
        public bool LanguageRedirect { get; protected set; }
        public string NewsletterUploadCsvPath { get; protected set; }
        public System.Collections.Generic.IList<int> PaymentMethodsOrder { get; protected set; }
        public string PayPalRestAuthorizationEndpointUrl { get; protected set; }
        public bool PayPalUseExpressCheckout { get; protected set; }
        public string ReviewReportMail { get; protected set; }
        public string Service1Mail { get; protected set; }
        public string ServiceMail { get; protected set; }
        public string ShopDomain { get; protected set; }
        public string ShopHost { get; protected set; }
        public string ShopUrl { get; protected set; }
        public System.Collections.Generic.IList<int> ShoppingCartPaymentMehods { get; protected set; }
        public string SitemapDirectory { get; protected set; }
        public int SofortueberweisungProjectId { get; protected set; }
        public string SofortueberweisungProjectPassword { get; protected set; }
        public bool UsePostAT { get; protected set; }
        public System.Collections.Generic.IList<string> WebserverInternalURIs { get; protected set; }
        public string ZanoxPassword { get; protected set; }

        #endregion

		public static LanguageSettingsCollection CreateLanguageSettings(Dictionary<String, String> values)
		{
			var settings = new Dictionary<Int32, LanguageSettings>();

			// The generic argument at index 1 of Dictionary<Int32, LanguageSettings> is
			// LanguageSettings, so this yields its public properties; Prefix is a field and is not
			// among them.
			var instanceProperties = settings.GetType().GetGenericArguments()[1].GetProperties();
			// JSON that names a member the target type lacks then fails to deserialize instead of
			// being ignored, and the failure drops that property below.
			var deserializeSettings = new JsonSerializerSettings() { MissingMemberHandling = MissingMemberHandling.Error };

			foreach (var instanceProperty in instanceProperties)
			{
				var lookupKey = Prefix + instanceProperty.Name;
				// A property with no matching key keeps its type default in every language.
				if (!values.Keys.Contains(lookupKey))
					continue;

				// value lookup
				var rawValue = values[lookupKey];

				/* 
				 * use own semantic.
				 * would otherwise also accept: "112": 5,
				 */
				var isTry = false;
				// The target type pairs an int language key with the property's own type, so
				// {"1":"x","2":"y"} for a string property becomes two entries, while a value that
				// cannot convert to that type makes deserialization throw.
				var dictionaryType = typeof(IDictionary<,>).MakeGenericType(typeof(int), instanceProperty.PropertyType);
				IDictionary value = null;

				// Any parse error is swallowed, so that property is skipped for every language and
				// no error reaches the caller.
				try
				{
					value = (IDictionary)JsonConvert.DeserializeObject(rawValue, dictionaryType, deserializeSettings);
					isTry = true;
				}
				catch
				{ }

				if (!isTry)
					continue;

				// init new entries
				foreach (DictionaryEntry entry in value)
				{
					// Keys arrive as int because of the dictionary type built above.
					var languageKey = (int)entry.Key;

					// A language gets an instance the first time any property names it; properties
					// it never appears in stay null, false or zero.
					if (!settings.ContainsKey(languageKey))
						settings[languageKey] = new LanguageSettings();

					// Writes the value through reflection. With the map above this leaves
					// settings[1].ShopUrl = "x" and settings[2].ShopUrl = "y".
					instanceProperty.SetValue(settings[languageKey], entry.Value, null);
				}
			}

			string defaultLanguageIdValue;
			int defaultLanguageId;

			// Runs after all properties are read, so a missing or non-numeric "LanguageID" throws
			// and discards the whole result. The id is not checked against the language keys
			// gathered above.
			if (!values.TryGetValue("LanguageID", out defaultLanguageIdValue) || !int.TryParse(defaultLanguageIdValue, out defaultLanguageId))
				throw new Exception("No \"LanguageID\" setting");

			return new LanguageSettingsCollection(settings, defaultLanguageId);
		}
    }
}
