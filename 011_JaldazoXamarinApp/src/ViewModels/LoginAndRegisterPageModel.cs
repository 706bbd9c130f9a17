/*
 * Backs a page with login and registration tabs. Both the login and the register command follow
 * the same path: build a request from the bound fields, validate it locally, call the auth
 * service, track an Adjust event, then run ProceedAfterLogin. ProceedAfterLogin loads the user's
 * language and navigates onward. If the page was opened from the cart, the user is sent to
 * checkout. Otherwise the page closes and the main navigation stack is installed if it is not
 * already the root. API errors fill the matching field-error dictionary for the form that failed.
 */
using Jaldazo.Shop.ViewModels;
using Jaldazo.Shop.ViewModels.Api;
using Jaldazo.UtilsStd.Enums;
using Jaldazo.XamarinApp.Core;
using Jaldazo.XamarinApp.Core.Auth;
using Jaldazo.XamarinApp.Core.Validation;
using Jaldazo.XamarinApp.Enums;
using Jaldazo.XamarinApp.Services;
using Jaldazo.XamarinApp.Utils;
using FluentValidation;
using Serilog;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace Jaldazo.XamarinApp.ViewModels
{
    public sealed class LoginAndRegisterPageModel : BasePageModel
    {
        private readonly IApplicationContext _applicationContext;
        private readonly IAuthService _authService;

        private readonly ApiLoginValidator _loginValidator;

        private readonly RegisterUserViewModelValidator _registerUserValidator;
        private readonly IArchitectureSpecific _architectureSpecific;

        private readonly IApiDataService _api;

        /// <summary>
        /// Set only when Init receives the cart page model. It makes ProceedAfterLogin push the
        /// checkout page instead of returning to main navigation.
        /// </summary>
        private bool _redirectToCheckout;

        private int _selectedTab;

        public LoginAndRegisterPageModel(IApplicationContext applicationContext, IAuthService authService,
            ApiLoginValidator loginValidator, IApiDataService api, RegisterUserViewModelValidator registerUserValidator)
        {
            this._applicationContext = applicationContext;
            this._authService = authService;
            this._api = api;

            this._loginValidator = loginValidator;
            this._registerUserValidator = registerUserValidator;

            // Resolved from the FreshMvvm container directly rather than through the constructor
            // parameters.
            this._architectureSpecific = FreshMvvm.FreshIOC.Container.Resolve<IArchitectureSpecific>();


            HeaderTitle = "";

            this.LoginCommand = new AsyncCommand(ExecuteLogin);
            this.PasswordForgottenCommand =
                CommandFactory.CreateNavigationCommand<Step1PasswordForgottenPageModel>(this);
            this.RegisterCommand = new AsyncCommand(ExecuteRegister);

            // Offers three gender choices with translated labels. The first one is preselected
            // here and is selected again after a successful registration.
            this.RegisterGenders = new SelectableCollectionWrapper<GenderViewModel>(new[]
            {
                new GenderViewModel(Genera.Female, App.LanguageService.Translations["LoginAndRegisterModel_GenderFemale"]),
                new GenderViewModel(Genera.Male, App.LanguageService.Translations["LoginAndRegisterModel_GenderMale"]),
                new GenderViewModel(Genera.Inter, App.LanguageService.Translations["LoginAndRegisterModel_GenderInter"])
            });
            this.RegisterGenders.SelectedEntity = RegisterGenders.First().Entity;
        }

        /// <summary>
        /// The init data can mean two things: a CartPageModel turns on the checkout redirect, and
        /// an int chooses the tab to open. Any other value changes neither.
        /// </summary>
        public override void Init(object initData)
        {
            if (initData is CartPageModel)
            {
                this._redirectToCheckout = true;
            }

            if (initData is int selectedTab)
            {
                this.SelectedTab = selectedTab;
            }

            base.Init(initData);
        }

        public int SelectedTab
        {
            get { return _selectedTab; }
            set
            {
                if (_selectedTab != value)
                {
                    _selectedTab = value;
                    RaisePropertyChanged(nameof(SelectedTab));
                }
            }
        }

        private string _loginEmail;

        public string LoginEmail
        {
            get { return _loginEmail; }
            set
            {
                if (_loginEmail != value)
                {
                    _loginEmail = value;
                    RaisePropertyChanged(nameof(LoginEmail));
                }
            }
        }

        private string _loginPassword;

        public string LoginPassword
        {
            get { return _loginPassword; }
            set
            {
                if (_loginPassword != value)
                {
                    _loginPassword = value;
                    RaisePropertyChanged(nameof(LoginPassword));
                }
            }
        }


        /// <summary>
        /// Errors keyed by field name, taken from the ApiException details of a failed login. They
        /// become null when the exception carries no details.
        /// </summary>
        private IDictionary<string, string[]> _loginFieldErrors;

        public IDictionary<string, string[]> LoginFieldErrors
        {
            get { return _loginFieldErrors; }
            private set
            {
                if (_loginFieldErrors != value)
                {
                    _loginFieldErrors = value;
                    RaisePropertyChanged(nameof(LoginFieldErrors));
                }
            }
        }

        public SelectableCollectionWrapper<GenderViewModel> RegisterGenders { get; }


        private string _registerForename;

        public string RegisterForename
        {
            get { return _registerForename; }
            set
            {
                if (_registerForename != value)
                {
                    _registerForename = value;
                    RaisePropertyChanged(nameof(RegisterForename));
                }
            }
        }

        private string _registerName;

        public string RegisterName
        {
            get { return _registerName; }
            set
            {
                if (_registerName != value)
                {
                    _registerName = value;
                    RaisePropertyChanged(nameof(RegisterName));
                }
            }
        }

        private string _registerEmail;

        public string RegisterEmail
        {
            get { return _registerEmail; }
            set
            {
                if (_registerEmail != value)
                {
                    _registerEmail = value;
                    RaisePropertyChanged(nameof(RegisterEmail));
                }
            }
        }

        private string _registerPassword;

        public string RegisterPassword
        {
            get { return _registerPassword; }
            set
            {
                if (_registerPassword != value)
                {
                    _registerPassword = value;
                    RaisePropertyChanged(nameof(RegisterPassword));
                }
            }
        }


        private IDictionary<string, string[]> _registerFieldErrors;

        public IDictionary<string, string[]> RegisterFieldErrors
        {
            get { return _registerFieldErrors; }
            private set
            {
                if (_registerFieldErrors != value)
                {
                    _registerFieldErrors = value;
                    RaisePropertyChanged(nameof(RegisterFieldErrors));
                }
            }
        }


        public ICommand LoginCommand { get; }

        /// <summary>
        /// Validation runs before the network call, so a validation failure throws and no login
        /// request is sent. An ApiException also stores its field errors for display. Every other
        /// exception only sets the page error. All paths return VoidType.Instance.
        /// </summary>
        private async Task<VoidType> ExecuteLogin()
        {

            try
            {


                var login = new ApiLogin
                {
                    Email = LoginEmail,
                    Password = LoginPassword
                };
                _loginValidator.FluentValidateAndThrow(login);


                await _authService.Login(login);


                // Tracking and navigation run only after Login returns without throwing. If either
                // of them throws, the error lands in the catch blocks even though the login itself
                // succeeded.
                await _architectureSpecific.TrackAdjustEvent(AdjustEventType.Login);


                await ProceedAfterLogin();
            }
            catch (ApiException aex)
            {
                LoginFieldErrors = aex.Details?.FieldErrors;

                SetPageError(aex);
                return VoidType.Instance;
            }
            catch (Exception ex)
            {

                SetPageError(ex);
                return VoidType.Instance;
            }
            return VoidType.Instance;
        }

        public ICommand PasswordForgottenCommand { get; }

        public ICommand RegisterCommand { get; }

        /// <summary>
        /// Builds the registration request from the bound fields and the selected gender, validates
        /// it, registers the user, then tracks the event. After success the form is reset before
        /// navigating, so the fields are empty if the page is shown again. Failures are handled the
        /// same way as in ExecuteLogin, but fill RegisterFieldErrors instead.
        /// </summary>
        private async Task<VoidType> ExecuteRegister()
        {

            try
            {


                RegisterUserViewModel registerDto = new RegisterUserViewModel();

                // Relies on SelectedEntity being set, which the constructor and the reset after
                // registration both do.
                registerDto.Gender = RegisterGenders.SelectedEntity.Gender;
                registerDto.Forename = RegisterForename;
                registerDto.Name = RegisterName;
                registerDto.Email = RegisterEmail;
                registerDto.Password = RegisterPassword;
                _registerUserValidator.FluentValidateAndThrow(registerDto);
                await _authService.Register(registerDto);
                await _architectureSpecific.TrackAdjustEvent(AdjustEventType.Register);
                this.RegisterGenders.SelectedEntity = RegisterGenders.First().Entity;
                RegisterForename = string.Empty;
                RegisterName = string.Empty;
                RegisterEmail = string.Empty;
                RegisterPassword = string.Empty;
                RegisterFieldErrors = null;
                await ProceedAfterLogin();
            }
            catch (ApiException aex)
            {
                RegisterFieldErrors = aex.Details?.FieldErrors;


                SetPageError(aex);
                return VoidType.Instance;
            }
            catch (Exception ex)
            {

                SetPageError(ex);
                return VoidType.Instance;
            }

            return VoidType.Instance;
        }

        /// <summary>
        /// Reads the user's language setting and falls back to 1 when the API returns null. For
        /// example, a null LanguageID gives languageId 1. The value is stored in StartupWorkflow
        /// and applied through the application context before any navigation takes place.
        /// </summary>
        private async Task<VoidType> ProceedAfterLogin()
        {
            // Passes the default token, so this request is not tied to the page's cancellation.
            int languageId = (await _api.GetUserSettings(default)).LanguageID ?? 1;

            StartupWorkflow.Instance.LanguageId = languageId;
            await _applicationContext.OnLanguageChanged(languageId);

            if (_redirectToCheckout == true)
            {

                await Close();
                await CoreMethods.PushPageModel<CheckoutPageModel>();
            }
            else
            {

                await Close();
                // Replaces the root navigation only when the main page is not already the tabbed
                // container.
                if (App.Current.MainPage is JaldazoTabbedNavigationContainer == false)
                {
                    CoreMethods.SwitchOutRootNavigation(nameof(MainNavigationStack));
                }
            }


            return VoidType.Instance;
        }
    }
}
