/*
 * Implements the two steps of resetting a forgotten password. Step 1 validates the e-mail form,
 * asks the backend to start a reset, closes itself and pushes the check-your-mail page with the
 * entered address. Step 2 receives a Uri whose query holds the e-mail address and a code under the
 * key "d". It sends both together with the new password to finish the reset, then either installs
 * the main navigation stack or closes. In both steps, ApiException errors set validation errors
 * and the page error.
 */
using Jaldazo.Shop.ViewModels;
using Jaldazo.Shop.ViewModels.Api;
using Jaldazo.Utils.Base.Services;
using Jaldazo.Utils.Helpers;
using Jaldazo.XamarinApp.Core;
using Jaldazo.XamarinApp.Core.Validation;
using Jaldazo.XamarinApp.Services;
using Jaldazo.XamarinApp.Utils;
using FluentValidation;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Jaldazo.XamarinApp.ViewModels
{
    public sealed class Step1PasswordForgottenPageModel : BasePageModel
    {
        private readonly IApplicationContext _applicationContext;

        private readonly PasswordForgottenViewModelValidator _validator;



        /// <summary>
        /// Bound directly by the view and checked as a whole by the validator before the request is
        /// sent.
        /// </summary>
        public PasswordForgottenViewModel VM { get; } = new PasswordForgottenViewModel();

        public Step1PasswordForgottenPageModel(IApplicationContext applicationContext, PasswordForgottenViewModelValidator validator, ILanguageService languageService)
        {
            this.LanguageService = languageService;
            this._applicationContext = applicationContext;
            this._validator = validator;


            HeaderTitle = "";


            this.ResetPasswordCommand = new AsyncCommand(ExecuteResetPassword);
        }

        public ILanguageService LanguageService { get; }
        public AsyncCommand ResetPasswordCommand { get; }

        /// <summary>
        /// The steps run in a fixed order: local validation, then the backend call, then clearing
        /// old errors, closing this page and pushing the confirmation page with VM.Email as its
        /// init data. Any failure before navigation keeps the user on this page with the errors
        /// shown.
        /// </summary>
        private async Task<VoidType> ExecuteResetPassword()
        {

            try
            {


                this._validator.FluentValidateAndThrow(this.VM);


                await _applicationContext.DataService.StartResetPassword(VM);


                ClearValidationErrors();
                await OnPageClose();
                await this.CoreMethods.PushPageModel<CheckYourMailAccountPageModel>(VM.Email, true, true);
            }
            catch (ApiException aex)
            {
                SetValidationErrors(aex);
                await SetPageError(aex);
                return VoidType.Instance;
            }
            catch (System.Exception ex)
            {

                await SetPageError(ex);
                return VoidType.Instance;
            }


            return VoidType.Instance;
        }
    }


    public sealed class Step2PasswordForgottenPageModel : BasePageModel
    {
        private readonly IApplicationContext _applicationContext;

        /// <summary>
        /// Both values are filled only by Init from the query string and stay null when the
        /// matching key is missing.
        /// </summary>
        private string _email;
        private string _queryCode;
        public Step2PasswordForgottenPageModel(IApplicationContext applicationContext, ILanguageService languageService)
        {
            this.LanguageService = languageService;
            this._applicationContext = applicationContext;


            HeaderTitle = "";


            this.UpdatePasswordCommand = new AsyncCommand(ExecuteUpdatePassword);
        }

        public ILanguageService LanguageService { get; }

        private string _newPassword = string.Empty;
        public string NewPassword
        {
            get { return _newPassword; }
            set
            {
                if (_newPassword != value)
                {
                    _newPassword = value;
                    RaisePropertyChanged(nameof(NewPassword));
                }
            }
        }

        public AsyncCommand UpdatePasswordCommand { get; }

        /// <summary>
        /// Unlike step 1, no client-side validation runs here. Problems with the password or the
        /// code come back as an ApiException and become validation errors.
        /// </summary>
        private async Task<VoidType> ExecuteUpdatePassword()
        {

            try
            {


                ApiFinishResetPassword dto = new ApiFinishResetPassword();
                dto.Email = this._email;
                dto.QueryCode = _queryCode;
                dto.NewPassword = this.NewPassword;
                await _applicationContext.DataService.FinishResetPassword(dto);


                ClearValidationErrors();


                // When this page was reached outside the main navigation stack, the main stack is
                // made the root. Inside it, the page simply closes.
                if (this.CurrentNavigationServiceName != nameof(MainNavigationStack))
                {
                    CoreMethods.SwitchOutRootNavigation(nameof(MainNavigationStack));
                }
                else
                {
                    await OnPageClose();
                }
            }
            catch (ApiException aex)
            {
                SetValidationErrors(aex);
                await SetPageError(aex);
                return VoidType.Instance;
            }
            catch (System.Exception ex)
            {

                await SetPageError(ex);
                return VoidType.Instance;
            }
            return VoidType.Instance;
        }

        /// <summary>
        /// Expects the init data to be a Uri. The Uri is split into the address and its query part,
        /// and the query is parsed into a dictionary. The keys "email" and "d" supply the e-mail
        /// address and the reset code, and TryGetValue leaves a field null when its key is absent.
        /// </summary>
        public override void Init(object initData)
        {
            base.Init(initData);

            UrlHelper.Split((initData as System.Uri).ToString(), out string url, out string queryParams);
            Dictionary<string, string> queryDict = UrlHelper.ParseQueryString(queryParams);

            queryDict.TryGetValue("email", out this._email);
            queryDict.TryGetValue("d", out this._queryCode);
        }
    }
}
