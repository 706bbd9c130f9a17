/*
 * Callback contract that receives requested URLs, data strings sent from script, and the
 * navigating and navigated events of a JaldazoWebView.
 */
using Xamarin.Forms;

namespace Jaldazo.XamarinApp.Controls
{
    public interface IJaldazoWebViewCallback
    {
        void OnRequest(string url);
        void OnJSCallback(string data);
        void OnNavigating(JaldazoWebView webView, WebNavigatingEventArgs args);
        void OnNavigated(JaldazoWebView webView, WebNavigatedEventArgs args);
    }
}
