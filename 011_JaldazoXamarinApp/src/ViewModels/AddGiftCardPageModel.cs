/*
 * Lets the user redeem a gift card code against the current order. The command clears any earlier
 * error, sends the code and the current order to the API, stores the returned order in the shared
 * application context, and then shows the returned hints. An unsuccessful result or a thrown
 * exception puts the code field back into the error state. InputCode and InputCodeErrorText raise
 * change notifications only when their values actually change, so the bound view is not refreshed
 * for repeated equal assignments.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Jaldazo.XamarinApp.Core;
using Jaldazo.XamarinApp.Services;
using Jaldazo.XamarinApp.Utils;
using AsyncCommand = Jaldazo.XamarinApp.Core.AsyncCommand;
using Jaldazo.Utils.Base.Services;

namespace Jaldazo.XamarinApp.ViewModels
{
    internal sealed class AddGiftCardPageModel : BasePageModel
    {
        #region Properties

        private readonly IApiDataService _api;
        private readonly IApplicationContext _context;

        private string _inputCode;
        private string _inputCodeErrorText;

        public AddGiftCardPageModel(
            IApiDataService api,
            IApplicationContext applicationContext,
            ILanguageService languageService)
        {
            LanguageService = languageService;
            _api = api;
            _context = applicationContext;
            HeaderTitle = LanguageService.Translations["AddGiftCardModel_Title"];

            // The command wraps ExecuteAddGiftCardCommand, so each call runs the whole clear,
            // send, store and show sequence.
            AddGiftCardCommand = new AsyncCommand(ExecuteAddGiftCardCommand);
        }
               
        public ILanguageService LanguageService { get; }

        public string InputCode
        {
            get => _inputCode;
            set
            {
                if (_inputCode != value)
                {
                    _inputCode = value;
                    RaisePropertyChanged(nameof(InputCode));
                }
            }
        }

        public string InputCodeErrorText
        {
            get => _inputCodeErrorText;
            private set
            {
                if (_inputCodeErrorText != value)
                {
                    _inputCodeErrorText = value;
                    RaisePropertyChanged(nameof(InputCodeErrorText));
                }
            }
        }
        #endregion
        
        #region Commands

        public ICommand AddGiftCardCommand { get; }

        private async Task<VoidType> ExecuteAddGiftCardCommand()
        {
            try
            {
                // Clears the error left by the previous attempt before the request starts, so a
                // stale marker does not stay visible while the call is pending.
                UpdateInputCodeErrorText();
                // A null InputCode is sent as an empty string, so the API never receives a null
                // code.
                var result = await _api.OrderAddGiftCard(_context.CurrentOrder, this.InputCode ?? string.Empty);
                // The returned order replaces the context's current order even when Success is
                // false, because the response still carries the updated order state.
                _context.SetCurrentOrder(result);

                this.SetPageHints(result.Hints);
                UpdateInputCodeErrorText(success: result.Success);
            }
            catch (Exception ex)
            {
                SetPageError(ex);
                UpdateInputCodeErrorText(success: false);
            }

            return VoidType.Instance;
        }

        private void UpdateInputCodeErrorText(bool success = true)
        {
            // Failure sets the text to a single space rather than null, so the value is non-null
            // and the field can be flagged without showing any wording.
            this.InputCodeErrorText = success ? null : " ";
        }
        #endregion
    }
}
