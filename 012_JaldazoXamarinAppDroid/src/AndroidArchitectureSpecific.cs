using System.Threading.Tasks;

using Android.Content;
using Android.Telephony;

using Com.Adjust.Sdk;
using Com.Solretec;

using Jaldazo.XamarinApp.Core;
using Jaldazo.XamarinApp.Enums;
using Jaldazo.XamarinApp.Utils;

using Plugin.CurrentActivity;

using AApplication = Android.App.Application;
using AUri = Android.Net.Uri;

namespace Jaldazo.XamarinApp.Droid
{
	/// <summary>
	/// Android's side of the app's platform calls: the store, ad attribution, device and network
	/// data, and the marketing SDK.
	/// </summary>
	public class AndroidArchitectureSpecific : IArchitectureSpecific
	{
		/// <summary>
		/// The marketing SDK's contact field the app identifies contacts by (its e-mail field).
		/// </summary>
		const int ContactFieldId = 3;

		/// <summary>
		/// Revenue is reported in the shop's currency (ApiShopConfiguration's default).
		/// </summary>
		const string RevenueCurrency = "EUR";

		static Context Context => (Context)CrossCurrentActivity.Current.Activity ?? AApplication.Context;

		/// <summary>
		/// Feedback is given as a rating on the app's store page.
		/// </summary>
		public Task<VoidType> RequestFeedback() => Open("market://details?id=" + Context.PackageName);

		public Task<VoidType> OpenAppInAppStore(string country = "de") =>
			Open("https://play.google.com/store/apps/details?id=" + Context.PackageName + "&gl=" + country);

		static Task<VoidType> Open(string url)
		{
			Context.StartActivity(new Intent(Intent.ActionView, AUri.Parse(url)));
			return Task.FromResult(VoidType.Instance);
		}

		/// <summary>
		/// Each event type is tracked under its own name as the event token.
		/// </summary>
		public Task<VoidType> TrackAdjustEvent(AdjustEventType eventType)
		{
			Adjust.TrackEvent(new AdjustEvent(eventType.ToString()));
			return Task.FromResult(VoidType.Instance);
		}

		public Task<VoidType> TrackAdjustRevenueEvent(decimal total)
		{
			var adjustEvent = new AdjustEvent(nameof(AdjustEventType.Purchase));
			adjustEvent.SetRevenue((double)total, RevenueCurrency);
			Adjust.TrackEvent(adjustEvent);
			return Task.FromResult(VoidType.Instance);
		}

		public string LanguageIsoCode => Java.Util.Locale.Default.Language;

		public string ICC => Telephony.NetworkCountryIso;

		/// <summary>
		/// The network operator is MCC (3 digits) followed by MNC (2 or 3 digits); both are empty
		/// without a network.
		/// </summary>
		public string MCC => Operator.Length >= 3 ? Operator.Substring(0, 3) : "";

		public string MNC => Operator.Length > 3 ? Operator.Substring(3) : "";

		public string DeviceId => Android.Provider.Settings.Secure.GetString(AApplication.Context.ContentResolver, Android.Provider.Settings.Secure.AndroidId);

		static TelephonyManager Telephony => (TelephonyManager)AApplication.Context.GetSystemService(Context.TelephonyService);

		static string Operator => Telephony.NetworkOperator ?? "";

		public void SolretecClearContact() => Solretec.ClearContact();

		public void SolretecSetContact(string email) => Solretec.SetContact(ContactFieldId, email);

		public void TrackSolretecSearchTerm(string snQuery) => Solretec.Predict.TrackSearchTerm(snQuery);

		public void TrackSolretecItemView(string articleId) => Solretec.Predict.TrackItemView(articleId);
	}
}
