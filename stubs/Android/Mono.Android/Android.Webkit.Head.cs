// Stands in for the Android host (Mono.Android's Android.Webkit): a web view without a script engine that loads its pages over HTTP one redirect hop at a time and tells its client of each, as a browser does.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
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
			Url = baseUrl;
			Html = data;
			client.OnPageStarted (this, baseUrl, null);
			client.OnPageFinished (this, baseUrl);
		}

		void Start (string url, HttpMethod method, byte[] body)
		{
			ui = SynchronizationContext.Current;
			Task.Run (() => Load (url, method, body));
		}

		/// <summary>Runs on the UI thread (the one that asked for the load) and waits for the answer.</summary>
		T OnUi<T> (Func<T> f)
		{
			if (ui == null || ui == SynchronizationContext.Current)
				return f ();
			var done = new TaskCompletionSource<T> ();
			ui.Post (_ => { try { done.SetResult (f ()); } catch (Exception e) { done.SetException (e); } }, null);
			return done.Task.GetAwaiter ().GetResult ();
		}

		async Task Load (string url, HttpMethod method, byte[] body)
		{
			for (int hop = 0; hop < 20; hop++) {
				var request = new Request (url, method.Method);
				// The first URL was asked for by the code; each redirect is offered to the client first.
				if (hop > 0 && OnUi (() => client.ShouldOverrideUrlLoading (this, request)))
					return;
				OnUi (() => { client.OnPageStarted (this, url, null); return 0; });
				try {
					var intercepted = client.ShouldInterceptRequest (this, request);
					if (intercepted != null) {
						Finish (url, new StreamReader (intercepted.Data ?? Stream.Null).ReadToEnd ());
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
						Finish (url, await response.Content.ReadAsStringAsync ());
						return;
					}
				} catch (Exception e) {
					OnUi (() => { client.OnReceivedError (this, request, new WebResourceError (e.Message)); return 0; });
					return;
				}
			}
		}

		void Finish (string url, string html)
		{
			OnUi (() => {
				Url = url;
				Html = html;
				client.OnPageFinished (this, url);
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
