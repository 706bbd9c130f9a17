/*
 * Test page model that shows a fixed web page. When CalculateHeightCommand runs with a
 * JaldazoWebView as its parameter, it asks that view to resize to the element with id
 * gutscheinconnection-container.
 */
using Jaldazo.Utils.Base.Services;
using Jaldazo.XamarinApp.Controls;
using Jaldazo.XamarinApp.Core;
using System;
using System.Windows.Input;
using Xamarin.Forms;

namespace Jaldazo.XamarinApp.ViewModels
{
    public class BrowserHeightTestPageModel : BasePageModel
    {
        public BrowserHeightTestPageModel(ILanguageService languageService)
        {
            LanguageService = languageService;
            CalculateHeightCommand = new Command<JaldazoWebView>(ExecuteCalculateHeight);
        }
        public ILanguageService LanguageService { get; }
        /// <summary>
        /// A new source object is built on every read of Url.
        /// </summary>
        public WebViewSource Url => new UrlWebViewSource() { Url = "https://api.shop.example/External/Sovendus?couponCode=" };
        public ICommand CalculateHeightCommand { get; }

        private async void ExecuteCalculateHeight(JaldazoWebView webView)
        {
            await webView.ResizeToElementById("gutscheinconnection-container", 0);
        }
    }
}
