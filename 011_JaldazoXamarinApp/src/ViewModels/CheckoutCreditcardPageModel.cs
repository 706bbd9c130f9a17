/*
 * Runs a credit-card checkout step. The user enters card details, they are validated, and they are
 * then posted as form data to the connect page shown in a web view. StartNewPaymentSessionCore
 * fetches the connect form from the data service, with its post URL, hidden fields and two bridge
 * URLs. ExecuteSave merges the hidden fields with the card fields into a URL-encoded body and
 * makes the web view visible. OnWebViewRequest watches for either bridge URL and passes the query
 * result to FinishPayment, which finalizes the order when an oid arrives. InitCore first tries to
 * finalize an order whose payment data already carries an oid, and runs base.InitCore only when
 * that does not succeed.
 */
using System;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Input;
using Jaldazo.Shop.ViewModels.Api;
using Jaldazo.Utils.Base.Services;
using Jaldazo.Utils.Helpers;
using Jaldazo.XamarinApp.Controls;
using Jaldazo.XamarinApp.Core;
using Jaldazo.XamarinApp.Core.Validation;
using Jaldazo.XamarinApp.Services;
using Jaldazo.XamarinApp.Utils;
using Xamarin.Forms;

namespace Jaldazo.XamarinApp.ViewModels
{
    public class CheckoutCreditcardPageModel : BasePaymentPageModel
    {
        /// <summary>
        /// Card fields bound from the page, created once; ExecuteSave checks them with _validator
        /// and CreateTelecashPostData copies them into the post body.
        /// </summary>
        public CreditCardViewModel VM { get; } = new CreditCardViewModel();

        public ILanguageService LanguageService { get; }

        private readonly CreditCardViewModelValidator _validator;

        public CheckoutCreditcardPageModel(IApplicationContext applicationContext, CreditCardViewModelValidator validator, ILanguageService languageService)
            : base(applicationContext)
        {
            LanguageService = languageService;
            _validator = validator;
            HeaderTitle = LanguageService.Translations["CheckoutCreditcardModel_Title"];
            SaveCommand = new AsyncCommand(ExecuteSave);
        }

        private bool _isTeleCashWebViewVisible;
        /// <summary>
        /// Becomes true only after a save built the post data without error; ErrorPopupButtonAction
        /// sets it back to false.
        /// </summary>
        public bool IsTeleCashWebViewVisible
        {
            get => _isTeleCashWebViewVisible;
            private set
            {
                if (_isTeleCashWebViewVisible != value)
                {
                    _isTeleCashWebViewVisible = value;
                    RaisePropertyChanged();
                }
            }
        }

        /// <summary>
        /// Filled by StartNewPaymentSessionCore and null until then. While it is null,
        /// OnWebViewRequest ignores every request, and a save fails inside CreateTelecashPostData
        /// and is reported through the general catch of ExecuteSave.
        /// </summary>
        private ApiPaymentTeleCashConnectForm _telecashConnectForm;

        private WebViewPostData _telecashPostData;
        public WebViewPostData TelecashPostData
        {
            get => _telecashPostData;
            private set
            {
                if (_telecashPostData != value)
                {
                    _telecashPostData = value;
                    RaisePropertyChanged();
                }
            }
        }

        private WebViewSource _telecashHtml;
        public WebViewSource TelecashHtml
        {
            get => _telecashHtml;
            private set
            {
                if (_telecashHtml != value)
                {
                    _telecashHtml = value;
                    RaisePropertyChanged();
                }
            }
        }

        public ICommand SaveCommand { get; }

        /// <summary>
        /// Validation runs first, so invalid input never reaches the post body. Errors are cleared
        /// only once the post data exists, and the web view is shown last, so any failure leaves
        /// the form visible with its errors.
        /// </summary>
        private async Task<VoidType> ExecuteSave()
        {
            try
            {
                ValidationHelpers.FluentValidateAndThrow(_validator, VM);
                TelecashPostData = await CreateTelecashPostData();
                ClearValidationErrors();

                IsTeleCashWebViewVisible = true;
            }
            catch (ApiException exception)
            {
                // An ApiException can carry field errors as well as a message, so both the field
                // errors and the page error are set; other exceptions produce only a page error.
                SetValidationErrors(exception);
                SetPageError(exception);
            }
            catch (Exception exception)
            {
                SetPageError(exception);
            }
            // Exceptions from the try block are reported to the page rather than rethrown, so the
            // command always completes with VoidType.Instance.
            return VoidType.Instance;
        }

        /// <summary>
        /// Builds the POST body for the connect page from the form's hidden fields plus the four
        /// card fields.
        /// </summary>
        private async Task<WebViewPostData> CreateTelecashPostData()
        {
            // Copies the hidden fields into a new dictionary, so the form's own collection is not
            // changed. A card field with the same key as a hidden field overwrites it.
            var dic = new System.Collections.Generic.Dictionary<string, string>(_telecashConnectForm.HiddenFields);
            dic["cardnumber"] = VM.CardNumber;
            dic["cvm"] = VM.CVM;
            dic["expmonth"] = VM.ExpMonth;
            dic["expyear"] = VM.ExpYear;
            // Encodes as application/x-www-form-urlencoded; for example, a card number "4111 1111"
            // becomes cardnumber=4111+1111 in the body.
            var encodedFormData = new FormUrlEncodedContent(dic);
            // The encoded content is copied into a memory buffer because WebViewPostData takes a
            // byte array. ToArray takes the bytes before the stream is disposed.
            using (var stream = new MemoryStream())
            {
                await encodedFormData.CopyToAsync(stream);
                return new WebViewPostData
                {
                    Url = _telecashConnectForm.PostUrl,
                    PostData = stream.ToArray()
                };
            }
        }

        /// <summary>
        /// When InitialPlaceOrder finalizes the order, base.InitCore is skipped; otherwise the
        /// normal initialization runs.
        /// </summary>
        protected override async Task<VoidType> InitCore()
        {
            if (!await InitialPlaceOrder())
                await base.InitCore();
            return VoidType.Instance;
        }

        /// <summary>
        /// Returns true only when the current payment data is ApiTeleCashPaymentData with a
        /// non-empty Oid and FinalizeOrderSuccessfully also returns true. Any other case, including
        /// a failed finalize, returns false.
        /// </summary>
        private async Task<bool> InitialPlaceOrder()
        {
            var creditCardPaymentData = ApplicationContext.CurrentPaymentData as ApiTeleCashPaymentData;
            if (creditCardPaymentData != null && !String.IsNullOrEmpty(creditCardPaymentData.Oid))
            {
                if (await FinalizeOrderSuccessfully())
                    return true;
            }
            return false;
        }

        protected override void OnWebViewRequest(string url)
        {
            base.OnWebViewRequest(url);

            if (_telecashConnectForm == null)
                return;

            // Only the part before the query string is compared, case-insensitively, so bridge
            // parameters do not affect the match.
            UrlHelper.Split(url, out var requestUrlWithoutQueryString, out var query);

            if(
                requestUrlWithoutQueryString.Equals(_telecashConnectForm.ResponseSuccessBridgeUrl, StringComparison.OrdinalIgnoreCase)
                || requestUrlWithoutQueryString.Equals(_telecashConnectForm.ResponseFailBridgeUrl, StringComparison.OrdinalIgnoreCase)
            )
            {
                // The success and fail bridges share one handler, and the query decides the
                // outcome. A uiError shows a popup and returns false; otherwise an oid is stored
                // and the order is finalized; with neither, the result is false.
                FinishPayment(async () =>
                {
                    var queryParameters = UrlHelper.ParseQueryString(query);

                    if(queryParameters.TryGetValue("uiError", out var uiError))
                    {
                        SetPageError(uiError, buttonAction: ErrorPopupButtonAction);
                        return false;
                    }
                    else if(queryParameters.TryGetValue("oid", out var oid))
                    {
                        ((ApiTeleCashPaymentData)ApplicationContext.CurrentPaymentData).Oid = oid;
                        // The cast requires the current payment data to be ApiTeleCashPaymentData.
                        // The oid stored here is what InitialPlaceOrder checks on a later init.
                        return await FinalizeOrderSuccessfully();
                    }
                    return false;
                });
            }
        }

        /// <summary>
        /// Hides the web view and replaces its content with an empty HTML page before running the
        /// base popup action.
        /// </summary>
        protected override async Task<bool> ErrorPopupButtonAction()
        {
            IsTeleCashWebViewVisible = false;
            TelecashHtml = new HtmlWebViewSource() { Html = "<body></body>" }; // Load an empty page
            return await base.ErrorPopupButtonAction();
        }

        /// <summary>
        /// The form is cleared before the request. While the request is pending or after it fails,
        /// OnWebViewRequest ignores navigation instead of matching against an old session's bridge
        /// URLs.
        /// </summary>
        protected override async Task<VoidType> StartNewPaymentSessionCore()
        {
            _telecashConnectForm = null;
            _telecashConnectForm = await ApplicationContext.DataService.OrderGetTelecashCheckoutData(ApplicationContext.CurrentOrder, CancellationWhenPageDisappears);
            return VoidType.Instance;
        }

        protected override void OnNavigating(JaldazoWebView webView, WebNavigatingEventArgs args)
        {
            // The progress indicator is enabled only for navigation to the form's post URL,
            // compared case-insensitively. While the form is null, the comparison is made against
            // null.
            IsProgressIndicatorEnabledForWebViewNavigation = string.Equals(args.Url, _telecashConnectForm?.PostUrl, StringComparison.OrdinalIgnoreCase);
            base.OnNavigating(webView, args);
        }
    }
}
