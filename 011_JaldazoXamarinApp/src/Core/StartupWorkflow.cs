/*
 * Runs the app's startup through one shared instance: it picks a language from the device culture,
 * registers the services in the FreshIOC container, ensures a persistent device token, then checks
 * the app version, tries an automatic login and initialises the application context. Callers await
 * LoadInitialDataFinishedTask, which completes with the version-check and login result or faults
 * with the startup error. After loading, the language is settled from the user's settings when
 * logged in, or from the culture otherwise, and the application context is re-initialised only if
 * it changed. LoadInitialData can run again later, which swaps in a new completion source.
 */
using System;
using System.Globalization;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Jaldazo.XamarinApp.Core.Auth;
using Jaldazo.XamarinApp.Enums;
using Jaldazo.XamarinApp.Services;
using Jaldazo.XamarinApp.Utils;
using FreshMvvm;
using Microsoft.AppCenter.Crashes;
using Jaldazo.Shop.Api;
using Jaldazo.Shop.ViewModels;
using Jaldazo.Shop.ViewModels.Api;
using Jaldazo.Shop.ViewModels.Localization;
using Jaldazo.Utils.Base.Services;
using Jaldazo.XamarinApp.Core.Validation;
using Jaldazo.XamarinApp.ViewModels;
using FluentValidation;
using Newtonsoft.Json;

namespace Jaldazo.XamarinApp.Core
{
    public class StartupWorkflow
    {
        /// <summary>
        /// The private constructor below makes this the only instance.
        /// </summary>
        public static readonly StartupWorkflow Instance = new StartupWorkflow();

        /// <summary>
        /// Public, and assigned at the start of Start before anything else can fail.
        /// </summary>
        public IArchitectureSpecific ArchitectureSpecific;

        // upon two different calls prior to startup finished 
        private TaskCompletionSource<StartupLoadDataResult> _tcsStart = new TaskCompletionSource<StartupLoadDataResult>();
        /// <summary>
        /// Starts at 1 and is overwritten in Start, first from the culture and then, if different,
        /// from the user's settings.
        /// </summary>
        public int LanguageId { get; set; } = 1;

        private StartupWorkflow()
        {
        }

        /// <summary>
        /// Reads the field on each access, so after LoadInitialData replaces the source, earlier
        /// readers still hold the old task.
        /// </summary>
        public Task<StartupLoadDataResult> LoadInitialDataFinishedTask => _tcsStart.Task;

        public async Task Start(IArchitectureSpecific architectureSpecific, EAppEnvironment eAppEnvironment = EAppEnvironment.Live)
        {
            ArchitectureSpecific = architectureSpecific;

            IApiDataService api;

            try
            {
                // Comes before registration because the API client is constructed with this
                // language.
                LanguageId = GetLanguageIdByCurrentCulture(architectureSpecific);

                RegisterServices(architectureSpecific, LanguageId, eAppEnvironment);
                InitDeviceToken();

                api = FreshIOC.Container.Resolve<IApiDataService>();
                api.SendAndCleanUpClientLog();

            }
            catch (Exception e)
            {
                // Setup failures fault the task that callers await and are reported to App Center;
                // Start then stops without loading data.
                _tcsStart.TrySetException(e);
                Microsoft.AppCenter.Crashes.Crashes.TrackError(e);
                return;
            }

            // LoadInitialData catches its own errors, so a failed load arrives here as false and
            // the culture language is used.
            bool loggedIn = await LoadInitialData();

            int languageId = LanguageId;

            if (loggedIn)
            {
                try
                {
                    var userSettings = await api.GetUserSettings(CancellationToken.None);
                    // A missing or zero language id falls back to 1; e.g. LanguageID 0 gives 1.
                    languageId = userSettings.LanguageID.HasValue && userSettings.LanguageID != 0 ? userSettings.LanguageID.Value : 1;
                }
                catch (Exception e)
                {
                    // When the settings call fails, the language stays as it is.
                    Microsoft.AppCenter.Crashes.Crashes.TrackError(e);
                }
            }
            else
            {
                languageId = GetLanguageIdByCurrentCulture(architectureSpecific);
            }

            // The context is re-initialised only on a change, e.g. when the culture picked one
            // language but the user's settings store another.
            if (languageId != LanguageId)
            {
                LanguageId = languageId;
                await FreshIOC.Container.Resolve<IApplicationContext>().InitLanguage(languageId);
            }
        }

        private int GetLanguageIdByCurrentCulture(IArchitectureSpecific architectureSpecific)
        {
            // Matches the lowercased culture name, e.g. "de-CH" becomes "de-ch" and yields the ch
            // code, as do fr-ch and it-ch; any unlisted culture such as "en-US" falls through to
            // en.
            switch(CultureInfo.CurrentCulture.ToString().ToLower())
            {
                case "de":
                case "de-de":
                    return (int)ELanguageCodes.de;
                case "de-ch":
                case "fr-ch":
                case "it-ch":
                    return (int)ELanguageCodes.ch;
                case "sv":
                case "sv-se":
                case "sv-fi":
                    return (int)ELanguageCodes.se;
                case "de-at":
                    return (int)ELanguageCodes.at;
                case "da":
                case "da-dk":
                    return (int)ELanguageCodes.dk;
                case "en-gb":
                    return (int)ELanguageCodes.uk;
                case "it":
                case "it-it":
                    return (int)ELanguageCodes.it;
                case "fr":
                case "fr-fr":
                    return (int)ELanguageCodes.fr;
                case "es":
                case "es-es":
                    return (int)ELanguageCodes.es;
                case "nl":
                case "nl-nl":
                    return (int)ELanguageCodes.nl;
                case "nl-be":
                    return (int)ELanguageCodes.be;
                case "en-ie":
                    return (int)ELanguageCodes.ie;
                case "fi":
                case "fi-fi":
                    return (int)ELanguageCodes.fi;
                case "pl":
                case "pl-pl":
                    return (int)ELanguageCodes.pl;
                case "pt":
                case "pt-pt":
                    return (int)ELanguageCodes.pt;
                case "cs":
                case "cs-cz":
                    return (int)ELanguageCodes.cz;
            }

            return (int)ELanguageCodes.en;
        }

        public async Task<bool> LoadInitialData()
        {
            bool loggedIn = false;

            try
            {
                // A fresh source is created only once the last one has finished, so callers that
                // already await the task are completed by this call.
                if (_tcsStart.Task.IsCompleted) _tcsStart = new TaskCompletionSource<StartupLoadDataResult>();
                var result = new StartupLoadDataResult();

                // Automatic login runs only when the version check returns null; any other result
                // skips it and is passed on to waiters.
                result.VersionCheck = await CheckVersion();

                // AutoLogin
                if (result.VersionCheck == null)
                {
                    loggedIn = await AutoLogin();
                    result.IsAutoLoggedIn = loggedIn;
                }
                // The app context is initialised whether or not login ran, using the current
                // LanguageId.
                await InitAppContext(LanguageId);

                _tcsStart.TrySetResult(result);
            }
            catch (Exception e)
            {
                // An exception, such as a network error rethrown by AutoLogin, faults the waiting
                // task instead of escaping.
                _tcsStart.TrySetException(e);
                Microsoft.AppCenter.Crashes.Crashes.TrackError(e);
            }

            return loggedIn;
        }

        /// <summary>
        /// Registers the app's services with FreshIOC; TypedLocalStorage and ApplicationContext are
        /// singletons, so every resolve shares one storage and one context.
        /// </summary>
        private static void RegisterServices(IArchitectureSpecific architectureSpecific, int languageId, EAppEnvironment eAppEnvironment)
        {
            ClientLog clientLog = new ClientLog();
            FreshIOC.Container.Register(clientLog);

            // Dependency Injection (Locator)
            FreshIOC.Container.Register<ILocalizer, ValidationLocalizer>();
            FreshIOC.Container.Register<ILocalStorage, LocalStorage>();
            FreshIOC.Container.Register<TypedLocalStorage, TypedLocalStorage>().AsSingleton();

            // Live uses the fixed production domain and any other environment the staging domain;
            // the client gets the startup language.
            if (eAppEnvironment == EAppEnvironment.Live)
            {
                FreshIOC.Container.Register<IApiDataService>(new ApiDataService("api.shop.example/", languageId, true, null));
            }
            else
            {
                FreshIOC.Container.Register<IApiDataService>(new ApiDataService(StagingSettings.Domain, languageId, true, null));
            }

            FreshIOC.Container.Register(architectureSpecific);
            FreshIOC.Container.Register<IApplicationContext, ApplicationContext>().AsSingleton();
            FreshIOC.Container.Register<IAuthService, AuthService>();

            FreshIOC.Container.Register<IStoreReviewService, StoreReviewService>();

            LanguageService languageService = new LanguageService();
            FreshIOC.Container.Register<ILanguageService>(languageService);

            // The view model base class gets the same LanguageService instance that is registered
            // in the container.
            ViewModelBase.LanguageService = languageService;

            FreshIOC.Container.Register<ApiLoginValidator, ApiLoginValidator>();
            FreshIOC.Container.Register<RegisterUserViewModelValidator, RegisterUserViewModelValidator>();
            FreshIOC.Container.Register<RegisterAddressViewModelValidator<RegisterAddressViewModel>, RegisterAddressViewModelValidator<RegisterAddressViewModel>>();
            FreshIOC.Container.Register<RegisterAddressViewModelValidator<UpdateAddressViewModel>, RegisterAddressViewModelValidator<UpdateAddressViewModel>>();
            FreshIOC.Container.Register<Jaldazo.Shop.API.Controllers.Validation.ContactFormViewModelValidator, Jaldazo.Shop.API.Controllers.Validation.ContactFormViewModelValidator>();
            FreshIOC.Container.Register<ApiPlaceOrderDataValidator, ApiPlaceOrderDataValidator>();
            FreshIOC.Container.Register<CreditCardViewModelValidator, CreditCardViewModelValidator>();
            FreshIOC.Container.Register<PasswordForgottenViewModelValidator, PasswordForgottenViewModelValidator>();
        }

        private static void InitDeviceToken()
        {
            var api = FreshIOC.Container.Resolve<IApiDataService>();
            var storage = FreshIOC.Container.Resolve<TypedLocalStorage>();

            string deviceToken = storage.DeviceToken;

            // A token is generated only once, as a new GUID, and persisted so later launches reuse
            // it.
            if (string.IsNullOrEmpty(deviceToken))
            {
                deviceToken = Guid.NewGuid().ToString();
                storage.DeviceToken = deviceToken;
            }

            api.DeviceToken = deviceToken;
        }

        private async Task<ApiVersionCheck> CheckVersion()
        {
            // Sends the app's version setting to the API.
            return await FreshIOC.Container.Resolve<IApiDataService>().CheckVersion(JaldazoApplicationSettings.Version);
        }

        private static async Task<bool> AutoLogin()
        {
            try
            {
                var worker = FreshIOC.Container.Resolve<IAuthService>();

                return await worker.AutoLogin(CancellationToken.None);
            }
            catch(Exception e)
            {
                Microsoft.AppCenter.Crashes.Crashes.TrackError(e);
                // Only network-unavailable errors propagate, faulting the startup task; any other
                // error counts as not logged in.
                if (Connectivity.IsNetworkNotAvailableException(e))
                {
                    throw;
                }

                return false;
            }
        }

        private static async Task<VoidType> InitAppContext(int languageId)
        {
            var appContext = FreshIOC.Container.Resolve<IApplicationContext>();
            await appContext.Init(languageId);

            return VoidType.Instance;
        }
    }
}
