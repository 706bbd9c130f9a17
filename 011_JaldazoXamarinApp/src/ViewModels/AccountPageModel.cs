/*
 * Backs the account screen: it exposes login state, first name, asset total, version text and one
 * command per menu entry. Most commands are navigation commands built by CommandFactory towards
 * other page models. The rest are AsyncCommand handlers that open a popup, a browser link or
 * platform feedback, or run logout. Asset and language-menu state is refreshed each time the view
 * appears and each time JaldazoMessaging reports a user change, except while logout runs, which
 * _isLoggingOut marks. Asset loading swallows all errors; the about-us handler reports errors
 * other than cancellation through SetPageError.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;

using Jaldazo.Shop.ViewModels;
using Jaldazo.Shop.ViewModels.Api;
using Jaldazo.XamarinApp.Core;
using Jaldazo.XamarinApp.Core.Auth;
using Jaldazo.XamarinApp.Enums;
using Jaldazo.XamarinApp.Services;
using Jaldazo.XamarinApp.Utils;
using Jaldazo.XamarinApp.Views.Account.LanguageCountry;

using Rg.Plugins.Popup.Services;

using Xamarin.Essentials;

namespace Jaldazo.XamarinApp.ViewModels
{
    public class AccountPageModel : BasePageModel
    {
        private readonly IAuthService _authService;
        private readonly IApiDataService _api;
        private readonly IArchitectureSpecific _architectureSpecific;
        private readonly IApplicationContext _applicationContext;

        private string _assets;
        private bool _isAssetsMenuItemVisible;
        private bool _isChangeLanguageMenuItemVisible;
        /// <summary>
        /// True only while ExecuteLogOut runs; OnUserChanged reads it to skip the asset and
        /// language reloads during logout.
        /// </summary>
        private bool _isLoggingOut;

        /// <summary>
        /// Delegate returned by the user-changed subscription made in the constructor.
        /// </summary>
        private Action<ApiUser> _onUserChanged;

        public AccountPageModel(IAuthService authService, IApplicationContext applicationContext, IApiDataService api, IArchitectureSpecific architectureSpecific)
        {
            _authService = authService;
            _applicationContext = applicationContext;
            _api = api;
            _architectureSpecific = architectureSpecific;

            // Each navigation command is built once with this page model as the source; the
            // generic argument picks the target page model.
            this.MyOrdersCommand = CommandFactory.CreateNavigationCommand<AccountMyOrdersPageModel>(this);
            this.PersonalDataCommand = CommandFactory.CreateNavigationCommand<AccountPersonalDataPageModel>(this);
            this.ShowAssetsCommand = CommandFactory.CreateNavigationCommand<AccountAssetsPageModel>(this);
            this.ChangePasswordCommand = CommandFactory.CreateNavigationCommand<AccountChangePasswordPageModel>(this);
            this.MyAddressesCommand = CommandFactory.CreateNavigationCommand<AccountMyAddressesPageModel>(this);
            this.SettingsCommand = CommandFactory.CreateNavigationCommand<AccountSettingsPageModel>(this);
            // Country selection opens modally with animation and the default transition.
            this.ChangeCountryCommand =  CommandFactory.CreateNavigationCommand<AccountLanguageCountryPageModel>(this, modal: true, animate: true, null, ETransitionType.Default);
            // Language choice opens a popup instead of a page, so it uses an AsyncCommand rather
            // than a navigation command.
            this.ChangeLanguageCommand =  new AsyncCommand<object>(item => ExecuteSelectLanguagePopupTapped(item));
            this.TellFriendCommand = new AsyncCommand(this.ExecuteTellFriend);
            this.AboutUsCommand = new AsyncCommand(this.ExecuteGetAboutUsText);
            this.FeedbackCommand = new AsyncCommand(this.ExecuteOpenFeedBack);

            // Contact also opens modally, but slides in from the bottom.
            this.ContactCommand = CommandFactory.CreateNavigationCommand<AccountContactPageModel>(this, modal: true, animate: true, null, ETransitionType.SlideFromBottom);

            this.HelpCommand = new AsyncCommand(this.ExecuteHelpLink);
            this.PrivacyPolicyLinkCommand = new AsyncCommand(this.ExecutePrivacyPolicyLink);
            this.ImprintLinkCommand = new AsyncCommand(this.ExecuteImprintLink);

            // Login and register share one page model; only the data value passed, 0 or 1,
            // differs.
            this.ShowLoginPageCommand = CommandFactory.CreateNavigationCommand<LoginAndRegisterPageModel>(this, modal: true, true, data: 0, ETransitionType.Default);
            this.ShowRegisterPageCommand = CommandFactory.CreateNavigationCommand<LoginAndRegisterPageModel>(this, modal: true, true, data: 1, ETransitionType.Default);

            this.LogOutCommand = new AsyncCommand(this.ExecuteLogOut);

            // After this, every user change calls OnUserChanged on this instance.
            _onUserChanged = JaldazoMessaging.SubscribeToUserChanged(this, OnUserChanged);
        }

        /// <summary>
        /// Any non-null CurrentUser counts as logged in; being computed, it is refreshed in
        /// bindings only through OnUserChanged.
        /// </summary>
        public bool IsUserLoggedIn => _applicationContext.CurrentUser != null;

        /// <summary>
        /// Null when there is no context or no current user.
        /// </summary>
        public string Forename => _applicationContext?.CurrentUser?.Forename;

        /// <summary>
        /// For a VersionString of 1.4 and a BuildString of 17, the text contains 1.4.17 followed by
        /// the app environment in parentheses.
        /// </summary>
        public string AppVersion => $"dorbero app {Xamarin.Essentials.AppInfo.VersionString}.{Xamarin.Essentials.AppInfo.BuildString} ({App.Current.AppEnvironment})";

        public ICommand ShowLoginPageCommand { get; }

        public ICommand ShowRegisterPageCommand { get; }

        public ICommand MyOrdersCommand { get; }

        public ICommand PersonalDataCommand { get; }

        public ICommand ShowAssetsCommand { get; }

        public ICommand ChangePasswordCommand { get; }

        public ICommand MyAddressesCommand { get; }

        public ICommand SettingsCommand { get; }

        public ICommand ChangeLanguageCommand { get; }

        public ICommand ChangeCountryCommand { get; }

        public ICommand TellFriendCommand { get; }

        public ICommand AboutUsCommand { get; }

        public ICommand FeedbackCommand { get; }

        public ICommand ContactCommand { get; }

        public ICommand HelpCommand { get; }

        public ICommand PrivacyPolicyLinkCommand { get; }

        public ICommand ImprintLinkCommand { get; }

        public ICommand LogOutCommand { get; }

        public string Device => DeviceInfo.Name;

        /// <summary>
        /// Set only by LoadAssets; null when nobody is logged in or the service returned no assets.
        /// </summary>
        public string Assets
        {
            get
            {
                return _assets;
            }

            private set
            {
                if (_assets != value)
                {
                    _assets = value;
                    this.RaisePropertyChanged(nameof(this.Assets));
                }
            }
        }

        /// <summary>
        /// True only while Assets is a non-empty string.
        /// </summary>
        public bool IsAssetsMenuItemVisible
        {
            get
            {
                return _isAssetsMenuItemVisible;
            }

            private set
            {
                if (_isAssetsMenuItemVisible != value)
                {
                    _isAssetsMenuItemVisible = value;
                    this.RaisePropertyChanged(nameof(this.IsAssetsMenuItemVisible));
                }
            }
        }

        /// <summary>
        /// Set only by LoadLanguage from the startup language id.
        /// </summary>
        public bool IsChangeLanguageMenuItemVisible
        {
            get
            {
                return _isChangeLanguageMenuItemVisible;
            }

            private set
            {
                if (_isChangeLanguageMenuItemVisible != value)
                {
                    _isChangeLanguageMenuItemVisible = value;
                    this.RaisePropertyChanged(nameof(this.IsChangeLanguageMenuItemVisible));
                }
            }
        }

        /// <summary>
        /// Assets and the language menu are reloaded on every appearance, not just the first.
        /// </summary>
        protected override void ViewIsAppearing(object sender, EventArgs e)
        {
            base.ViewIsAppearing(sender, e);

            this.LoadAssets();
            LoadLanguage();
        }

        private static async Task<VoidType> ExecuteSelectLanguagePopupTapped(object item)
        {
            // The handlers are declared to return Task<VoidType>, so each one ends with the shared
            // VoidType.Instance.
            await PopupNavigation.Instance.PushAsync(new SelectLanguagePopup());
            return VoidType.Instance;
        }

        public async Task<VoidType> ExecuteOpenFeedBack()
        {
            // Delegates to the platform-specific service; what it shows depends on that platform.
            await _architectureSpecific.RequestFeedback();
            return VoidType.Instance;
        }

        public async Task<VoidType> ExecuteHelpLink()
        {
            // The translated value must be an absolute URI, or the Uri constructor throws before
            // the browser opens.
            await Xamarin.Essentials.Browser.OpenAsync(new Uri(App.LanguageService.Translations["HelpPageLink"]));
            return VoidType.Instance;
        }

        public async Task<VoidType> ExecuteGetAboutUsText()
        {
            try
            {
                // Logged-in users get the text from the API; guests get the translated about-us
                // link in the browser.
                if (IsUserLoggedIn)
                {
                    // The page's disappear cancellation token is passed, and the resulting
                    // OperationCanceledException is silently ignored below.
                    var textInfo = await this._api.GetAboutUsText(this.CancellationWhenPageDisappears);
                    // The fetched text is handed to CommandFactory as data for
                    // AccountAboutPageModel, whose Init reads it as TextInfoViewModel.
                    CommandFactory.CreateNavigationCommand<AccountAboutPageModel>(this, false, true, ETransitionType.SlideFromRight, textInfo);
                }
                else
                {
                    await Xamarin.Essentials.Browser.OpenAsync(new Uri(App.LanguageService.Translations["AboutUsLink"]));
                }
            }
            catch (OperationCanceledException)
            {
                //Ignore
            }
            catch (Exception ex)
            {
                // Any error other than cancellation goes to SetPageError instead of escaping the
                // command.
                BasePageModel.SetPageError(ex);
            }

            return VoidType.Instance;
        }

        public async Task<VoidType> ExecuteTellFriend()
        {
            // Unlike the about-us handler there is no try/catch here, so API errors and
            // cancellation propagate to the command.
            var textInfo = await this._api.GetAboutUsText(this.CancellationWhenPageDisappears);
            CommandFactory.CreateNavigationCommand<TellAFriendPageModel>(
                    this,
                    false,
                    true,
                    ETransitionType.SlideFromRight,
                    textInfo
                );

            return VoidType.Instance;
        }

        public async Task<VoidType> ExecutePrivacyPolicyLink()
        {
            await Xamarin.Essentials.Browser.OpenAsync(new Uri(App.LanguageService.Translations["PrivacyPolicyLink"]));
            return VoidType.Instance;
        }

        public async Task<VoidType> ExecuteImprintLink()
        {
            await Xamarin.Essentials.Browser.OpenAsync(new Uri(App.LanguageService.Translations["ImprintLink"]));
            return VoidType.Instance;
        }

        private async Task<VoidType> ExecuteChooseCountry()
        {
            return VoidType.Instance;
        }

        private async Task<VoidType> ExecuteLogOut()
        {
            // Set before the await so the user-changed message raised during logout finds it true.
            _isLoggingOut = true;
            try
            {
                await _authService.Logout();
                // The splash page is shown first, then the tabbed navigation is rebuilt, so no
                // page of the old navigation stays in place.
                App.Current.SwitchToSplashPage();
                // Recreate main navigation
                App.Current.CreateAndSetTabbedNavigation();
            }
            finally
            {
                // Runs even when Logout throws, so later user changes reload data again; the
                // exception itself still propagates.
                _isLoggingOut = false;
            }

            return VoidType.Instance;
        }

        private void OnUserChanged(ApiUser obj)
        {
            // Both properties are computed from CurrentUser, so bindings learn of the new value
            // only through these notifications.
            RaisePropertyChanged(nameof(IsUserLoggedIn));
            RaisePropertyChanged(nameof(Forename));
            
            // The login-state notifications above still fire during logout; only the reloads are
            // skipped.
            if (!_isLoggingOut)
            {
                this.LoadAssets();

                LoadLanguage();
            }            
        }

        private void LoadLanguage()
        {
            // Only for the startup language ids 1 and 2 is the change-language entry shown; any
            // other id hides it.
            IsChangeLanguageMenuItemVisible = StartupWorkflow.Instance.LanguageId == 1 || StartupWorkflow.Instance.LanguageId == 2;
        }

        /// <summary>
        /// Fire-and-forget from ViewIsAppearing and OnUserChanged; the catch-all keeps exceptions
        /// from escaping the async void.
        /// </summary>
        private async void LoadAssets()
        {
            try
            {
                // Without a user both values are cleared, which hides the assets entry.
                if (_applicationContext.CurrentUser != null)
                {
                    var assets = await _applicationContext.DataService.GetUserAssets(this.CancellationWhenPageDisappears);
                    // A null result from the service gives null Assets and hides the entry.
                    this.Assets = assets?.TotalAssets;
                    this.IsAssetsMenuItemVisible = !string.IsNullOrEmpty(this.Assets);
                }
                else
                {
                    this.Assets = null;
                    this.IsAssetsMenuItemVisible = false;
                }
            }
            catch (Exception)
            {
                // ignore
            }
        }
    }
}
