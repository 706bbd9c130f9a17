// Stands in for the Android host (Mono.Android's Android.Webkit): a web view without a script engine that loads its pages over HTTP one redirect hop at a time (a later load cancels an earlier one) and tells its client of each, as a browser does; it follows a page's meta refresh, and its links and form buttons can be tapped.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using Android.Graphics;

namespace Android.Webkit
{
	public partial class WebView
	{
		static readonly HttpClient http = new HttpClient (new HttpClientHandler { AllowAutoRedirect = false, UseCookies = false });
		WebViewClient client = new WebViewClient ();
		SynchronizationContext ui;

		public WebView (Context context) : base (context) { }

		public string Url { get; private set; }
		/// <summary>The body of the page last loaded.</summary>
		public string Html { get; private set; }
		/// <summary>The objects added for page script, by the name script sees them under.</summary>
		public Dictionary<string, Java.Lang.Object> JavascriptInterfaces { get; } = new Dictionary<string, Java.Lang.Object> ();
		/// <summary>The scripts evaluated, in order (there is no script engine: they are kept, not run).</summary>
		public List<string> EvaluatedScripts { get; } = new List<string> ();

		public void SetWebViewClient (WebViewClient client) => this.client = client ?? new WebViewClient ();
		public void AddJavascriptInterface (Java.Lang.Object obj, string interfaceName) => JavascriptInterfaces [interfaceName] = obj;
		public void RemoveJavascriptInterface (string name) => JavascriptInterfaces.Remove (name);

		public void EvaluateJavascript (string script, IValueCallback resultCallback)
		{
			EvaluatedScripts.Add (script);
			resultCallback?.OnReceiveValue (null);
		}

		public void LoadUrl (string url) => Start (url, HttpMethod.Get, null);
		public void PostUrl (string url, byte[] postData) => Start (url, HttpMethod.Post, postData);

		public void LoadDataWithBaseURL (string baseUrl, string data, string mimeType, string encoding, string historyUrl)
		{
			ui = SynchronizationContext.Current;
			var navigation = ++navigations;
			Url = baseUrl;
			Html = data;
			client.OnPageStarted (this, baseUrl, null);
			client.OnPageFinished (this, baseUrl);
			Refresh (navigation);
		}

		int navigations;

		void Start (string url, HttpMethod method, byte[] body)
		{
			ui = SynchronizationContext.Current;
			var navigation = ++navigations;
			// As on Android, the load begins once the code that asked for it has returned; a later load cancels it.
			if (ui == null)
				Task.Run (() => Load (url, method, body, navigation));
			else
				ui.Post (_ => { if (navigation == navigations) Task.Run (() => Load (url, method, body, navigation)); }, null);
		}

		/// <summary>The page's own navigation to a URL (a tapped link, a meta refresh): the client may take it over first.</summary>
		void Navigate (string url)
		{
			if (!client.ShouldOverrideUrlLoading (this, new Request (url, "GET")))
				Start (url, HttpMethod.Get, null);
		}

		/// <summary>A meta refresh in the page loaded goes to its URL after its seconds, unless another load came first.</summary>
		void Refresh (int navigation)
		{
			var refresh = Regex.Match (Html ?? "", "<meta\\s[^>]*http-equiv\\s*=\\s*[\"']?refresh[^>]*>", RegexOptions.IgnoreCase);
			var content = Regex.Match (Attribute (refresh.Value, "content") ?? "", "^\\s*(\\d*)[^;,]*[;,]\\s*url\\s*=\\s*['\"]?([^'\"]+)", RegexOptions.IgnoreCase);
			var target = content.Success ? Resolve (content.Groups [2].Value.Trim ()) : null;
			if (target == null)
				return;
			int.TryParse (content.Groups [1].Value, out var seconds);
			Task.Delay (seconds * 1000).ContinueWith (_ => OnUi (() => {
				if (navigation == navigations)
					Navigate (target);
				return 0;
			}));
		}

		/// <summary>What the user can tap on the page shown: its links, and its forms' buttons (a form is sent
		/// with its fields' values, and the button's own).</summary>
		public List<KeyValuePair<string, Action>> Tappable ()
		{
			var found = new List<KeyValuePair<string, Action>> ();
			foreach (Match link in Regex.Matches (Html ?? "", "<a\\s([^>]*)>(.*?)</a>", RegexOptions.IgnoreCase | RegexOptions.Singleline)) {
				var target = Resolve (Attribute (link.Groups [1].Value, "href"));
				if (target != null && !target.StartsWith ("javascript:", StringComparison.OrdinalIgnoreCase))
					found.Add (new KeyValuePair<string, Action> ("link: " + Text (link.Groups [2].Value), () => Navigate (target)));
			}
			foreach (Match form in Regex.Matches (Html ?? "", "<form\\b([^>]*)>(.*?)</form>", RegexOptions.IgnoreCase | RegexOptions.Singleline)) {
				var action = Resolve (Attribute (form.Groups [1].Value, "action") ?? "") ?? Url;
				var post = string.Equals (Attribute (form.Groups [1].Value, "method"), "post", StringComparison.OrdinalIgnoreCase);
				var fields = Regex.Matches (form.Groups [2].Value, "<input\\b[^>]*>", RegexOptions.IgnoreCase).Cast<Match> ().Select (m => m.Value)
					.Where (i => Attribute (i, "name") != null && !Regex.IsMatch (Attribute (i, "type") ?? "", "^(submit|button|reset|image)$", RegexOptions.IgnoreCase)
						&& (!Regex.IsMatch (Attribute (i, "type") ?? "", "^(checkbox|radio)$", RegexOptions.IgnoreCase) || Regex.IsMatch (i, "\\schecked\\b", RegexOptions.IgnoreCase)))
					.Select (i => Attribute (i, "name") + "=" + Uri.EscapeDataString (Attribute (i, "value") ?? "")).ToList ();
				var buttons = Regex.Matches (form.Groups [2].Value, "<button\\b([^>]*)>(.*?)</button>|<input\\b([^>]*\\btype\\s*=\\s*[\"']?submit[^>]*)>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
				foreach (Match button in buttons) {
					var tag = button.Groups [1].Success ? button.Groups [1].Value : button.Groups [3].Value;
					if (Regex.IsMatch (Attribute (tag, "type") ?? "submit", "^(button|reset)$", RegexOptions.IgnoreCase))
						continue;
					var name = Attribute (tag, "name");
					var data = string.Join ("&", name == null ? fields : fields.Concat (new [] { name + "=" + Uri.EscapeDataString (Attribute (tag, "value") ?? "") }));
					var text = button.Groups [1].Success ? Text (button.Groups [2].Value) : Attribute (tag, "value") ?? "Submit";
					found.Add (new KeyValuePair<string, Action> ("form button: " + text, () => {
						if (post)
							PostUrl (action, Encoding.UTF8.GetBytes (data));
						else
							Navigate (action.Split ('?') [0] + "?" + data);
					}));
				}
			}
			return found;
		}

		/// <summary>A URL of the page, made absolute against the page's own; null when there is none.</summary>
		string Resolve (string url)
		{
			if (url == null)
				return null;
			url = WebUtility.HtmlDecode (url);
			return System.Uri.TryCreate (Url, UriKind.Absolute, out var page) && System.Uri.TryCreate (page, url, out var absolute) || System.Uri.TryCreate (url, UriKind.Absolute, out absolute) ? absolute.ToString () : null;
		}

		static string Attribute (string tag, string name)
		{
			var m = Regex.Match (tag, "\\b" + name + "\\s*=\\s*(\"([^\"]*)\"|'([^']*)'|([^\\s>]+))", RegexOptions.IgnoreCase);
			return !m.Success ? null : WebUtility.HtmlDecode (m.Groups [2].Success ? m.Groups [2].Value : m.Groups [3].Success ? m.Groups [3].Value : m.Groups [4].Value);
		}

		static string Text (string html) => WebUtility.HtmlDecode (Regex.Replace (Regex.Replace (html, "<[^>]*>", " "), "\\s+", " ")).Trim ();

		/// <summary>Runs on the UI thread (the one that asked for the load) and waits for the answer.</summary>
		T OnUi<T> (Func<T> f)
		{
			if (ui == null || ui == SynchronizationContext.Current)
				return f ();
			var done = new TaskCompletionSource<T> ();
			ui.Post (_ => { try { done.SetResult (f ()); } catch (Exception e) { done.SetException (e); } }, null);
			return done.Task.GetAwaiter ().GetResult ();
		}

		async Task Load (string url, HttpMethod method, byte[] body, int navigation)
		{
			for (int hop = 0; hop < 20 && navigation == navigations; hop++) {
				var request = new Request (url, method.Method);
				// The first URL was asked for by the code; each redirect is offered to the client first.
				if (hop > 0 && OnUi (() => client.ShouldOverrideUrlLoading (this, request)))
					return;
				OnUi (() => { client.OnPageStarted (this, url, null); return 0; });
				try {
					var intercepted = client.ShouldInterceptRequest (this, request);
					if (intercepted != null) {
						Finish (url, new StreamReader (intercepted.Data ?? Stream.Null).ReadToEnd (), navigation);
						return;
					}
					var message = new HttpRequestMessage (method, url);
					if (body != null)
						message.Content = new ByteArrayContent (body) { Headers = { { "Content-Type", "application/x-www-form-urlencoded" } } };
					using (var response = await http.SendAsync (message)) {
						var location = response.Headers.Location;
						if ((int) response.StatusCode / 100 == 3 && location != null) {
							url = new System.Uri (new System.Uri (url), location).ToString ();
							if (response.StatusCode != System.Net.HttpStatusCode.TemporaryRedirect && (int) response.StatusCode != 308) {
								method = HttpMethod.Get;
								body = null;
							}
							continue;
						}
						Finish (url, await response.Content.ReadAsStringAsync (), navigation);
						return;
					}
				} catch (Exception e) {
					OnUi (() => { client.OnReceivedError (this, request, new WebResourceError (e.Message)); return 0; });
					return;
				}
			}
		}

		void Finish (string url, string html, int navigation)
		{
			OnUi (() => {
				if (navigation != navigations)
					return 0;
				Url = url;
				Html = html;
				client.OnPageFinished (this, url);
				Refresh (navigation);
				return 0;
			});
		}

		sealed class Request : Java.Lang.Object, IWebResourceRequest
		{
			public Request (string url, string method) { Url = Android.Net.Uri.Parse (url); Method = method; }
			public Android.Net.Uri Url { get; }
			public string Method { get; }
			public bool IsForMainFrame => true;
		}
	}

	public partial class WebViewClient
	{
		public WebViewClient () { }

		public virtual void OnPageStarted (WebView view, string url, Bitmap favicon) { }
		public virtual void OnPageFinished (WebView view, string url) { }
		public virtual bool ShouldOverrideUrlLoading (WebView view, IWebResourceRequest request) => false;
		/// <summary>Called off the UI thread for each request; null lets the web view load it.</summary>
		public virtual WebResourceResponse ShouldInterceptRequest (WebView view, IWebResourceRequest request) => null;
		public virtual void OnReceivedError (WebView view, IWebResourceRequest request, WebResourceError error) { }
	}

	public interface IWebResourceRequest : Android.Runtime.IJavaObject, Java.Interop.IJavaPeerable
	{
		Android.Net.Uri Url { get; }
		string Method { get; }
		bool IsForMainFrame { get; }
	}

	public class WebResourceResponse : Java.Lang.Object
	{
		public WebResourceResponse (string mimeType, string encoding, Stream data) { MimeType = mimeType; Encoding = encoding; Data = data; }
		public string MimeType { get; }
		public string Encoding { get; }
		public Stream Data { get; }
	}

	public class WebResourceError : Java.Lang.Object
	{
		public WebResourceError (string description) { Description = description; }
		public string Description { get; }
	}

	public interface IValueCallback : Android.Runtime.IJavaObject, Java.Interop.IJavaPeerable
	{
		void OnReceiveValue (Java.Lang.Object value);
	}

	/// <summary>Marks a method that page script may call on an added interface.</summary>
	[AttributeUsage (AttributeTargets.Method)]
	public sealed class JavascriptInterfaceAttribute : Attribute { }
}
