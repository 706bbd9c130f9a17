/*
 * Provides a read-only map from language id to LanguageSettings that also exposes the same setting
 * members itself, each read from the entry of one default language fixed at construction. The
 * indexer never fails: an unknown id yields a fresh, empty LanguageSettings. Every forwarded
 * member therefore returns null, false or zero when the default language has no entry. Instances
 * come from LanguageSettings.CreateLanguageSettings.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Jaldazo.Utils.Settings
{
	public class LanguageSettingsCollection : ReadOnlyDictionary<Int32, LanguageSettings>, ILanguageSettings
	{
		/// <summary>
		/// Language whose settings back every interface member below; it need not be a key of the
		/// map.
		/// </summary>
		private Int32 DefaultLanguageId;

		/// <summary>
		/// ReadOnlyDictionary wraps the given dictionary rather than copying it, so later changes
		/// made through the original reference show through here.
		/// </summary>
		public LanguageSettingsCollection(IDictionary<Int32, LanguageSettings> dictionary, Int32 defaultLanguageId)
			: base(dictionary)
		{
			this.DefaultLanguageId = defaultLanguageId;
		}

		/// <summary>
		/// Hides the base indexer, which throws KeyNotFoundException for an unknown id; access
		/// through a variable typed as the base class or as IDictionary still reaches the throwing
		/// indexer.
		/// </summary>
		public new LanguageSettings this[Int32 languageId]
		{
			get
			{
				LanguageSettings val;

				// The empty instance is not stored, so each miss builds a new object. Example:
				// with entries for 1 and 2 and default 3, ShopUrl returns null and
				// FeatureAmazonPay returns false.
				if (!this.TryGetValue(languageId, out val))
					return new LanguageSettings();

				return val;
			}
		}

		#region ILanguageSettings Members

		/// <summary>
		/// Each member repeats the indexer lookup on every read, so it follows the current entry
		/// for DefaultLanguageId; list members hand out the entry's own list instance.
		/// </summary>
		public String AffilinetPassword { get { return this[this.DefaultLanguageId].AffilinetPassword; } }
		public String BingAuthCode { get { return this[this.DefaultLanguageId].BingAuthCode; } }
		public IList<Byte> CheckoutMethods { get { return this[this.DefaultLanguageId].CheckoutMethods; } }
		public String CheckoutSealShopName { get { return this[this.DefaultLanguageId].CheckoutSealShopName; } }
		public String FacebookPage { get { return this[this.DefaultLanguageId].FacebookPage; } }
		public Boolean FeatureAmazonPay { get { return this[this.DefaultLanguageId].FeatureAmazonPay; } }
		public Boolean FeatureBarzahlen { get { return this[this.DefaultLanguageId].FeatureBarzahlen; } }
		public Boolean FeatureHasMobileApp { get { return this[this.DefaultLanguageId].FeatureHasMobileApp; } }
		public Boolean FeatureAmazonSignIn { get { return this[this.DefaultLanguageId].FeatureAmazonSignIn; } }
		public Boolean FeaturePaydirekt { get { return this[this.DefaultLanguageId].FeaturePaydirekt; } }
		public Boolean FeaturePrePayment { get { return this[this.DefaultLanguageId].FeaturePrePayment; } }
		public Boolean FeatureSofortueberweisung { get { return this[this.DefaultLanguageId].FeatureSofortueberweisung; } }
		public Boolean FeatureUsePayPalPostPayment { get { return this[this.DefaultLanguageId].FeatureUsePayPalPostPayment; } }
		public Boolean FeatureUseShippingAddressForm { get { return this[this.DefaultLanguageId].FeatureUseShippingAddressForm; } }
		public IList<Decimal> FilterPrices { get { return this[this.DefaultLanguageId].FilterPrices; } }
		public String ImageRootFolder { get { return this[this.DefaultLanguageId].ImageRootFolder; } }
		public String ImageRootUrl { get { return this[this.DefaultLanguageId].ImageRootUrl; } }
		public String IncentiveMonitorRecipients { get { return this[this.DefaultLanguageId].IncentiveMonitorRecipients; } }
		public String InstagramPage { get { return this[this.DefaultLanguageId].InstagramPage; } }
		public String IPaymentErrorUrl { get { return this[this.DefaultLanguageId].IPaymentErrorUrl; } }
		public Boolean LanguageRedirect { get { return this[this.DefaultLanguageId].LanguageRedirect; } }
		public String NewsletterUploadCsvPath { get { return this[this.DefaultLanguageId].NewsletterUploadCsvPath; } }
		public IList<Int32> PaymentMethodsOrder { get { return this[this.DefaultLanguageId].PaymentMethodsOrder; } }
		public String PayPalRestAuthorizationEndpointUrl { get { return this[this.DefaultLanguageId].PayPalRestAuthorizationEndpointUrl; } }
		public Boolean PayPalUseExpressCheckout { get { return this[this.DefaultLanguageId].PayPalUseExpressCheckout; } }
		public String ReviewReportMail { get { return this[this.DefaultLanguageId].ReviewReportMail; } }
		public String Service1Mail { get { return this[this.DefaultLanguageId].Service1Mail; } }
		public String ServiceMail { get { return this[this.DefaultLanguageId].ServiceMail; } }
		public String ShopDomain { get { return this[this.DefaultLanguageId].ShopDomain; } }
		public String ShopHost { get { return this[this.DefaultLanguageId].ShopHost; } }
		public String ShopUrl { get { return this[this.DefaultLanguageId].ShopUrl; } }
		public IList<Int32> ShoppingCartPaymentMehods { get { return this[this.DefaultLanguageId].ShoppingCartPaymentMehods; } }
		public String SitemapDirectory { get { return this[this.DefaultLanguageId].SitemapDirectory; } }
		public Int32 SofortueberweisungProjectId { get { return this[this.DefaultLanguageId].SofortueberweisungProjectId; } }
		public String SofortueberweisungProjectPassword { get { return this[this.DefaultLanguageId].SofortueberweisungProjectPassword; } }
		public Boolean UsePostAT { get { return this[this.DefaultLanguageId].UsePostAT; } }
		public IList<String> WebserverInternalURIs { get { return this[this.DefaultLanguageId].WebserverInternalURIs; } }
		public String ZanoxPassword { get { return this[this.DefaultLanguageId].ZanoxPassword; } }

		#endregion
	}
}
