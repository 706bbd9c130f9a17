/*
 * A WebView that passes its navigation events to a bindable callback object, carries bindable POST
 * data, and can set its own `HeightRequest` to fit its content. Each resize method builds a call
 * to one of the JavaScript helpers in `CustomJavaScript` and hands it to `ResizeToCore`.
 * `ResizeToCore` evaluates the call in the page, parses the result as an integer and adds the
 * caller's margin. The helper functions have to be defined in the loaded page for those calls to
 * yield a number.
 */
using System;
using System.Threading.Tasks;
using Jaldazo.XamarinApp.Utils;
using Xamarin.Forms;

namespace Jaldazo.XamarinApp.Controls
{
    public class JaldazoWebView : WebView
    {
        public static readonly BindableProperty PostDataProperty =
            BindableProperty.Create("PostData", typeof(WebViewPostData), typeof(JaldazoWebView));

        public static readonly BindableProperty CallbackProperty =
            BindableProperty.Create("Callback", typeof(IJaldazoWebViewCallback), typeof(JaldazoWebView), null, BindingMode.OneWay);

        public JaldazoWebView()
        {
            // Handlers are attached once here and read `Callback` on every event, so the callback
            // can be bound or replaced at any time.
            Navigating += OnNavigating;
            Navigated += OnNavigated;
        }

        public WebViewPostData PostData
        {
            get => (WebViewPostData)GetValue(PostDataProperty);
            set => SetValue(PostDataProperty, value);
        }

        public IJaldazoWebViewCallback Callback
        {
            get => (IJaldazoWebViewCallback)GetValue(CallbackProperty);
            set => SetValue(CallbackProperty, value);
        }

        private void OnNavigating(object sender, WebNavigatingEventArgs e)
        {
            // With no callback set, the event is ignored.
            Callback?.OnNavigating(this, e);
        }

        private void OnNavigated(object sender, WebNavigatedEventArgs e)
        {
            Callback?.OnNavigated(this, e);
        }

        public event EventHandler PageFinished;
        /// <summary>
        /// The class itself never calls this, so `PageFinished` fires only when outside code or an
        /// override invokes it.
        /// </summary>
        public virtual void OnPageFinished()
        {
            PageFinished?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// The element and document helpers return offsetTop plus clientHeight, or null when there
        /// is no element. `getBodyHeight` takes the largest of five body and root-element height
        /// measures.
        /// </summary>
        public const string CustomJavaScript = @"
function getBottomOfHtmlElementById(id) {
    var elem = document.getElementById(id);
    if (elem) {
        return elem.offsetTop + elem.clientHeight;
    }
    else {
        return null;
    }
}


function getBottomOfDocument() {
    var elem = document.body;
    if (elem) {
        return elem.offsetTop + elem.clientHeight;
    }
    else {
        return null;
    }
}

function getBodyHeight() {
    var body = document.body,
    html = document.documentElement;

    var height = Math.max( body.scrollHeight, body.offsetHeight, 
                       html.clientHeight, html.scrollHeight, html.offsetHeight );

    return height;
}
";

        public async Task<VoidType> ResizeToElementById(string id, int additionalYMargin = 0)
        {
            // Backslashes are escaped before quotes so the added escape characters are not doubled
            // again. For example, `a'b` becomes `a\'b` inside the single-quoted JavaScript
            // literal.
            var escapedId = id?.Replace("\\", "\\\\").Replace("'", "\\'");
            await ResizeToCore($"getBottomOfHtmlElementById('{escapedId}')", additionalYMargin);
            return VoidType.Instance;
        }

        public async Task<VoidType> ResizeToDocument(int additionalYMargin = 0)
        {
            await ResizeToCore($"getBottomOfDocument()", additionalYMargin);
            return VoidType.Instance;
        }

        public async Task<VoidType> ResizeToBody(int additionalYMargin = 0)
        {
            await ResizeToCore($"getBodyHeight()", additionalYMargin);
            return VoidType.Instance;
        }

        private async Task<VoidType> ResizeToCore(string js, int additionalYMargin)
        {
            var height = await EvaluateJavaScriptAsync(js);
            // A null result or text that is not a whole number, such as a fractional height,
            // leaves `HeightRequest` unchanged.
            if (height != null && int.TryParse(height, out var h))
            {
                // For example, a result of "480" with `additionalYMargin` 20 sets `HeightRequest`
                // to 500.
                HeightRequest = h + additionalYMargin;
            }

            return VoidType.Instance;
        }
    }
}
