/*
 * Forwards web view callbacks to overridable hooks and can show a progress indicator while the
 * view navigates. Each navigation start pushes one busy operation onto a stack, and each
 * navigation end disposes every operation on it. This way, overlapping or redirected navigations
 * leave no indicator running.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Jaldazo.XamarinApp.Controls;
using Xamarin.Forms;

namespace Jaldazo.XamarinApp.ViewModels
{
    public abstract class BaseWebViewCallbackPageModel : BasePageModel, IJaldazoWebViewCallback
    {
        /// <summary>
        /// Holds one busy operation per navigation that has started but not finished, and is always
        /// emptied completely by OnNavigated.
        /// </summary>
        private readonly Stack<System.IDisposable> _busyOperations = new Stack<System.IDisposable>();

        public bool IsProgressIndicatorEnabledForWebViewNavigation { get; set; }

        void IJaldazoWebViewCallback.OnRequest(string url) => OnWebViewRequest(url);

        protected virtual void OnWebViewRequest(string url)
        {
        }

        void IJaldazoWebViewCallback.OnJSCallback(string data) => OnWebViewJSCallback(data);

        protected virtual void OnWebViewJSCallback(string data)
        {
        }

        void IJaldazoWebViewCallback.OnNavigating(JaldazoWebView webView, WebNavigatingEventArgs args) => OnNavigating(webView, args);

        protected virtual void OnNavigating(JaldazoWebView webView, WebNavigatingEventArgs args)
        {
            if (!IsProgressIndicatorEnabledForWebViewNavigation)
                return;

            // The lock keeps the push here and the pops in OnNavigated from working on the stack
            // at the same time.
            lock (_busyOperations)
            {
                var busyOperation = this.StartBusyOperation();
                _busyOperations.Push(busyOperation);
            }
        }

        void IJaldazoWebViewCallback.OnNavigated(JaldazoWebView webView, WebNavigatedEventArgs args) => OnNavigated(webView, args);

        protected virtual void OnNavigated(JaldazoWebView webView, WebNavigatedEventArgs args)
        {
            // Runs whether or not the indicator flag is set, so operations pushed before the flag
            // was turned off are still disposed.
            lock (_busyOperations)
            {
                while (_busyOperations.Count > 0)
                    _busyOperations.Pop().Dispose();
            }
        }
    }
}
