/*
 * Extends the Forms WebView on Android with a JavaScript bridge, page-load notifications, request
 * callbacks and POST loading. On attach it installs a client that evaluates the helper script
 * after every page finish, registers a JSBridge object under the name "JSBridge", and posts any
 * pending PostData; changing PostData posts again. Pages call invokeCSharpAction(data), which
 * reaches JSBridge.InvokeAction, and the string is forwarded to the element's
 * Callback.OnJSCallback. Navigations and resource requests are reported through Callback.OnRequest
 * before the base client handles them.
 */
using Android.Content;
using Android.Webkit;
using Java.Interop;
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Jaldazo.XamarinApp.Controls;

using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(JaldazoWebView), typeof(Jaldazo.XamarinApp.Droid.Renderers.JaldazoWebViewRenderer))]

namespace Jaldazo.XamarinApp.Droid.Renderers
{
	public class JaldazoWebViewRenderer : WebViewRenderer
	{
		/// <summary>
		/// Defines invokeCSharpAction, which wraps the bridge. It also defines helpers that return
		/// the bottom of an element by id or of the body (offsetTop plus clientHeight, or null if
		/// missing) and the largest of five height measures of the document.
		/// </summary>
		const string CustomJavaScript =
			"\r\n" +
			"function invokeCSharpAction(data) {\r\n" +
			"    JSBridge.invokeAction(data);\r\n" +
			"}\r\n" +
			"\r\n" +
			"\r\n" +
			"function getBottomOfHtmlElementById(id) {\r\n" +
			"    var elem = document.getElementById(id);\r\n" +
			"    if (elem) {\r\n" +
			"        return elem.offsetTop + elem.clientHeight;\r\n" +
			"    }\r\n" +
			"    else {\r\n" +
			"        return null;\r\n" +
			"    }\r\n" +
			"}\r\n" +
			"\r\n" +
			"\r\n" +
			"function getBottomOfDocument() {\r\n" +
			"    var elem = document.body;\r\n" +
			"    if (elem) {\r\n" +
			"        return elem.offsetTop + elem.clientHeight;\r\n" +
			"    }\r\n" +
			"    else {\r\n" +
			"        return null;\r\n" +
			"    }\r\n" +
			"}\r\n" +
			"\r\n" +
			"function getBodyHeight() {\r\n" +
			"    var body = document.body,\r\n" +
			"    html = document.documentElement;\r\n" +
			"\r\n" +
			"    var height = Math.max( body.scrollHeight, body.offsetHeight, \r\n" +
			"                       html.clientHeight, html.scrollHeight, html.offsetHeight );\r\n" +
			"\r\n" +
			"    return height;\r\n" +
			"}\r\n";

		public JaldazoWebViewRenderer(Context context) : base(context)
		{
		}

		/// <summary>
		/// Sets the web view client, registers the JavaScript bridge and posts pending data.
		/// </summary>
		protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.WebView> e)
		{
			base.OnElementChanged(e);

			// Removes the bridge from the control so an old element's registration does not
			// remain.
			if (e.OldElement != null)
				Control.RemoveJavascriptInterface("JSBridge");

			if (e.NewElement != null)
			{
				// The script goes to the client, which evaluates it on each page finish.
				Control.SetWebViewClient(new JaldazoWebViewClient(this, "javascript: " + JaldazoWebViewRenderer.CustomJavaScript));

				// Handle Javascript Bridge through injecting Javascript Interface implemented inside JSBridge class.
				Control.AddJavascriptInterface(new JSBridge(this), "JSBridge");

				// Posting here covers PostData that was set before the renderer was attached.
				PostData();
			}
		}

		protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			base.OnElementPropertyChanged(sender, e);
			if (e.PropertyName == nameof(JaldazoWebView.PostData))
			{
				PostData();
			}
		}

		void PostData()
		{
			if(Element is JaldazoWebView jaldazoWebView &&
				jaldazoWebView.PostData != null)
			{
				// PostUrl loads the URL with the given bytes as the POST body.
				Control.PostUrl(jaldazoWebView.PostData.Url, jaldazoWebView.PostData.PostData);
			}
		}

		private class JaldazoWebViewClient : FormsWebViewClient
		{
			readonly JaldazoWebViewRenderer _renderer;
			readonly string _javascript;

			public JaldazoWebViewClient(JaldazoWebViewRenderer renderer, string javascript) : base(renderer)
			{
				_renderer = renderer;
				_javascript = javascript;
			}

			/// <summary>
			/// Evaluates JavaScript when the page has loaded.
			/// </summary>
			/// <param name="view">The Android web view that has loaded the page.</param>
			/// <param name="url">The URL of the page.</param>
			public override void OnPageFinished(global::Android.Webkit.WebView view, string url)
			{
				base.OnPageFinished(view, url);
				// Runs after every finished page, so each newly loaded page gets the helpers
				// again; the null callback means the result is ignored.
				view.EvaluateJavascript(_javascript, null);

				if (_renderer.Element is JaldazoWebView jaldazoWebView)
				{
					jaldazoWebView.OnPageFinished();
				}
			}

			public override bool ShouldOverrideUrlLoading(global::Android.Webkit.WebView view, IWebResourceRequest request)
			{
				if(_renderer.Element is JaldazoWebView jaldazoWebView)
				{
					// A request without a URL is reported as null.
					jaldazoWebView.Callback?.OnRequest(request.Url?.ToString());
				}

				// The callback only observes; whether loading is overridden is still decided by
				// the base client.
				return base.ShouldOverrideUrlLoading(view, request);
			}

			public override WebResourceResponse ShouldInterceptRequest(global::Android.Webkit.WebView view, IWebResourceRequest request)
			{
				if (_renderer.Element is JaldazoWebView jaldazoWebView)
				{
					// This is reported for every resource the page loads, not only navigations,
					// and Android calls this method off the main thread.
					jaldazoWebView.Callback?.OnRequest(request.Url?.ToString());
				}

				return base.ShouldInterceptRequest(view, request);
			}
		}

		private sealed class JSBridge : Java.Lang.Object
		{
			/// <summary>
			/// A weak reference keeps the bridge, which the WebView holds, from keeping the
			/// renderer alive.
			/// </summary>
			readonly WeakReference<JaldazoWebViewRenderer> _hybridWebViewRenderer;

			public JSBridge(JaldazoWebViewRenderer jaldazoRenderer)
			{
				_hybridWebViewRenderer = new WeakReference<JaldazoWebViewRenderer>(jaldazoRenderer);
			}

            /// <summary>
            /// JavascriptInterface exposes the method to page scripts, and Export gives it the Java
            /// name invokeAction that the script calls.
            /// </summary>
            [JavascriptInterface]
			[Export("invokeAction")]
			public void InvokeAction(string data)
			{
				if (_hybridWebViewRenderer != null && _hybridWebViewRenderer.TryGetTarget(out JaldazoWebViewRenderer hybridRenderer))
				{
                    if(((JaldazoWebView)hybridRenderer.Element).Callback is IJaldazoWebViewCallback callback)
                    {
                        callback.OnJSCallback(data);
                    }
                }
			}
		}
	}
}
