/*
 * Sets up the Xamarin.Forms application and moves it from a splash page into the app's tabbed
 * navigation. The constructor resolves services from the FreshIOC container, loads XAML, maps page
 * models to pages and shows a placeholder splash page. OnStart waits for StartupWorkflow's initial
 * data, retrying through error pages until the load succeeds. It then applies the version check,
 * installs the splash navigation container and builds the five-tab container registered as
 * "MainNavigationStack". App links, push types and stored URL actions are all sent to the page
 * model that ResolvePageModel finds, and a stored URL action runs at most once, on the next start
 * or resume.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Jaldazo.Shop.ViewModels;
using Jaldazo.Utils.Base.Services;
using Jaldazo.XamarinApp.Controls;
using Jaldazo.XamarinApp.Core;
using Jaldazo.XamarinApp.Enums;
using Jaldazo.XamarinApp.Services;
using Jaldazo.XamarinApp.Utils;
using Jaldazo.XamarinApp.ViewModels;
using Jaldazo.XamarinApp.Views;
using FreshMvvm;
using Microsoft.AppCenter;
using Microsoft.AppCenter.Crashes;
using Serilog;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Jaldazo.XamarinApp
{
    /// <summary>
    /// Static tuning values; only Version is read-only, and the others are public fields that any
    /// code can change at runtime.
    /// </summary>
    public static class JaldazoApplicationSettings
    {
        public static int Version { get; } = 5;
        public static int ProductLoadingLimit = 40;
        public static int ProductRemainingItemsThreshold = 6;
        public static int ProductViewModelDummiesCount = 6;
        public static int RequestTimeoutInSeconds = 45;
        public static int ResourceTimeoutInSeconds = 90;
    }

    public partial class App : Application
    {
        #region fields
        /// <summary>
        /// Assigned only in the constructor; CheckVersion's button callback uses it to open the app
        /// store listing.
        /// </summary>
        private readonly IArchitectureSpecific _architectureSpecific;

        /// <summary>
        /// Static so that static members such as EnsureInitialDataIsLoaded can read translations;
        /// it stays null until an App has been constructed.
        /// </summary>
        public static ILanguageService LanguageService;

        public static int ScreenHeight { get; set; }

        public static int ScreenWidth { get; set; }

        /// <summary>
        /// Keeps its default value unless CheckDeviceIdAsync switches it to Staging.
        /// </summary>
        public EAppEnvironment AppEnvironment;


        /// <summary>
        /// Pending deep-link action set by InvokeAppUrl; OnStart and OnResume take it with
        /// Interlocked.Exchange, which clears it, so one stored action never runs twice.
        /// </summary>
        private Func<Task> _appUrlInvocation;
        private IApiDataService _api;
        #endregion

        #region initialization
        public App()
        {
            try
            {
                _api = FreshIOC.Container.Resolve<IApiDataService>();
                LanguageService = FreshIOC.Container.Resolve<ILanguageService>();

                JaldazoMessaging.OnStartup();
                InitializeComponent();

                // Enable feature flags
                Device.SetFlags(new[]
                {
                    "CarouselView_Experimental",
                    "RadioButton_Experimental",
                    "Shapes_Experimental",
                    "Expander_Experimental",
                });

                // Page lookup for every page model is tied to MainMenuPage's namespace and
                // assembly.
                FreshPageModelResolver.PageModelMapper =
                    new PageModelMapper(typeof(MainMenuPage).Namespace, typeof(MainMenuPage).Assembly.ToString());

                _architectureSpecific = FreshIOC.Container.Resolve<IArchitectureSpecific>();

                // Placeholder page until OnStart replaces MainPage with a navigation container.
                MainPage = new JaldazoXamarinSplashPage();
            }
            catch (Exception e)
            {
                // If the failure happened before MainPage was assigned, a splash page is created
                // so the alert has a page to appear on.
                if (Current.MainPage == null)
                {
                    Current.MainPage = new JaldazoXamarinSplashPage();
                }

                Device.BeginInvokeOnMainThread(async () =>
                    await Current.MainPage.DisplayAlert($"Exception", e.ToString(), "OK"));

                Crashes.TrackError(e);
            }
        }

        public static bool IsUserLoggedIn { get; set; } = false;
        public static bool IsGuest { get; set; }

        public static App Current => (App)Application.Current;
        #endregion

        #region Xamarin Application life cycle
        /// <summary>
        /// Being async void, it gives callers no task to observe, so the whole startup sequence is
        /// wrapped in one try/catch.
        /// </summary>
        protected override async void OnStart()
        {

            try
            {
                AppCenter.Start(
                  "android=<android-app-secret>;" +
                  "ios=<ios-app-secret>;",
                  typeof(Microsoft.AppCenter.Analytics.Analytics),
                  typeof(Crashes));

                Xamarin.Essentials.Connectivity.ConnectivityChanged += Connectivity_ConnectivityChanged;


                // Runs before initial data is awaited: choosing Staging restarts StartupWorkflow
                // with that environment, and the data awaited next comes from that workflow. At
                // this point the alert appears on the constructor's splash page.
                await CheckDeviceIdAsync();

                // EnsureInitialDataIsLoaded returns only after a successful load, so the steps
                // below always get data.
                StartupLoadDataResult initialData = await EnsureInitialDataIsLoaded();

                // CheckVersion starts its error page without awaiting it, so SetDefaultPages runs
                // straight after.
                CheckVersion(initialData);
                SetDefaultPages(initialData);

                // Run AppUrl if the application is resumed
                Func<Task> func = Interlocked.Exchange(ref _appUrlInvocation, null);
                // A URL action stored before startup finished runs only now, after the navigation
                // containers exist.
                if (func != null)
                {
                    await func();
                }
            }
            catch (Exception e)
            {
                Crashes.TrackError(e);
                // On failure, the error page's button ends the process with exit code -1.
                await BasePageModel.SetPageError(e, LanguageService.Translations["App_OnStart_PageErrorButton"], null, null, () =>
                {
                    System.Environment.Exit(-1);
                    // ReSharper disable once HeuristicUnreachableCode
                    return Task.FromResult(false);
                });
            }
        }

        private void Connectivity_ConnectivityChanged(object sender, ConnectivityChangedEventArgs e)
        {
            // Xamarin.Essentials orders NetworkAccess as Unknown, None, Local,
            // ConstrainedInternet, Internet, so Unknown, None and Local all clear the cached
            // clients; for example, Local access only counts as offline here.
            if (e.NetworkAccess < NetworkAccess.ConstrainedInternet)
            {
                // delete all client
                ApiRequestService.ResetClientDictionary();
            }
        }

        /// <summary>
        /// Wraps the link in an AppLink search and hands it to the page model currently shown; if
        /// none is found, the link is dropped.
        /// </summary>
        protected override async void OnAppLinkRequestReceived(Uri uri)
        {
            MainMenuRowViewModel mainMenuRowViewModel = new MainMenuRowViewModel
            {
                SearchNavigation = new SearchNavigationViewModel
                {
                    SearchMode = Jaldazo.Utils.Search.SearchMode.AppLink,
                    AppLinkUri = uri
                }
            };

            BasePageModel pageModel = ResolvePageModel();
            if (pageModel != null)
            {
                await pageModel.ProcessSearch(mainMenuRowViewModel);
            }
        }

        /// <summary>
        /// Loops until the startup task completes. On each failure it shows the connection-lost
        /// page for network exceptions, missing connectivity or cancellation, and a generic error
        /// page otherwise, then waits for the user's button. The callback starts LoadInitialData
        /// again before releasing the wait, so the next pass awaits LoadInitialDataFinishedTask
        /// after a new load has begun.
        /// </summary>
        private static async Task<StartupLoadDataResult> EnsureInitialDataIsLoaded()
        {
            StartupLoadDataResult initialData;

            while (true)
            {
                try
                {
                    initialData = await StartupWorkflow.Instance.LoadInitialDataFinishedTask;
                    break;
                }
                catch (Exception exception)
                {
                    // Created fresh for each failure, so each retry waits for its own click;
                    // TrySetResult ignores repeated clicks.
                    TaskCompletionSource<object> tcsUserButtonClick = new TaskCompletionSource<object>();

                    Func<Task<bool>> buttonClickCallback = () =>
                    {
                        StartupWorkflow.Instance.LoadInitialData();
                        tcsUserButtonClick.TrySetResult(null);
                        return Task.FromResult(true);
                    };

                    if (Utils.Connectivity.IsNetworkNotAvailableException(exception) ||
                        !Utils.Connectivity.HasNetworkConnectivity() || exception is OperationCanceledException)
                    {
                        await BasePageModel.ShowConnectionLostPage(buttonClickCallback);
                    }
                    else
                    {
                        // Only failures that are not network related are reported to crash
                        // tracking.
                        Crashes.TrackError(exception);

                        await BasePageModel.SetPageError(LanguageService.Translations["App_EnsureInitialDataIsLoaded_Error"], "OK", null, null, buttonClickCallback);
                    }

                    // Nothing continues until the user presses the page's button.
                    await tcsUserButtonClick.Task;
                }
            }

            return initialData;
        }

        /// <summary>
        /// A null VersionCheck means no action. Otherwise an error page is shown with the server's
        /// message, button text and headline, and each null field falls back to its translation.
        /// </summary>
        private void CheckVersion(StartupLoadDataResult initialData)
        {
            if (initialData.VersionCheck != null)
            {
                _ = BasePageModel.SetPageError(initialData.VersionCheck.Message ??
                    LanguageService.Translations["App_CheckVersion_ErrorMessage"],
                    initialData.VersionCheck.ButtonText ?? LanguageService.Translations["App_CheckVersion_ErrorButton"],
                    initialData.VersionCheck.Headline ?? LanguageService.Translations["App_CheckVersion_ErrorHeadline"],
                    "icon_sadphone",
                    async () =>
                    {
                        await _architectureSpecific.OpenAppInAppStore("de");
                        return false;
                    });
            }
        }

        private void SetDefaultPages(StartupLoadDataResult initialData)
        {
            // Its BindingContext is the SplashPageModel, which is cast below to start auto-login.
            Page page = FreshPageModelResolver.ResolvePageModel<SplashPageModel>();
            AzNavigationContainer navigationContainer = new AzNavigationContainer(page);
            MainPage = navigationContainer;

            // The tabbed container is built and registered here while the splash container stays
            // as MainPage.
            CreateAndSetTabbedNavigation();

            ((SplashPageModel)page.BindingContext).TryAutoLogin(initialData);
        }

        private async Task CheckDeviceIdAsync()
        {
            string deviceID = StartupWorkflow.Instance.ArchitectureSpecific.DeviceId;

            // Only device ids listed in StagingSettings are offered the environment choice.
            if (StagingSettings.DeviceIds.Contains(deviceID))
            {
                // DisplayAlert returns true for the accept button ("Live") and false for cancel
                // ("Staging").
                bool response = await Current.MainPage.DisplayAlert("App", "Choose environment.", "Live", "Staging");

                if (!response)
                {
                    AppEnvironment = EAppEnvironment.Staging;

                    IArchitectureSpecific architectureSpecific = StartupWorkflow.Instance.ArchitectureSpecific;

                    await StartupWorkflow.Instance.Start(architectureSpecific, EAppEnvironment.Staging);
                }
            }
        }

        protected override void OnSleep()
        {
            JaldazoMessaging.OnSleep();
        }

        /// <summary>
        /// As in OnStart, runs and clears any URL action stored while the app was in the
        /// background.
        /// </summary>
        protected override async void OnResume()
        {
            JaldazoMessaging.OnResume();

            // Run AppUrl if the application is resumed
            Func<Task> func = Interlocked.Exchange(ref _appUrlInvocation, null);
            if (func != null)
            {
                await func();
            }
        }
        #endregion

        public static void LogUnhandledException(Exception err)
        {
            Log.Fatal(err, "UNHANDLED EXCEPTION");
            Crashes.TrackError(err);
        }

        /// <summary>
        /// Resolves the container registered as "MainNavigationStack", selects the first tab and
        /// clears its stack with navigation-bar animation turned off. The finally block restores
        /// the previous animation setting even if clearing throws. Errors go to crash tracking, and
        /// VoidType.Instance is returned in every case.
        /// </summary>
        public async Task<VoidType> ClearNavigateAndResetToDashboard()
        {
            try
            {
                IFreshNavigationService mainNavigationStack =
                    FreshIOC.Container.Resolve<IFreshNavigationService>("MainNavigationStack");

                if (mainNavigationStack is JaldazoTabbedNavigationContainer tabbedNavigation)
                {
                    bool prevAnimateNavigationBar = tabbedNavigation.AnimateNavigationBar;
                    tabbedNavigation.AnimateNavigationBar = false;
                    try
                    {
                        tabbedNavigation.CurrentPage = tabbedNavigation.Children[0];
                        await tabbedNavigation.ClearNavigationStack();
                    }
                    finally
                    {
                        tabbedNavigation.AnimateNavigationBar = prevAnimateNavigationBar;
                    }
                }
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
            }

            return VoidType.Instance;
        }

        public void CreateAndSetTabbedNavigation()
        {
            // The name is the key that ClearNavigateAndResetToDashboard later uses to resolve this
            // container.
            JaldazoTabbedNavigationContainer tabbedNavigation = new JaldazoTabbedNavigationContainer("MainNavigationStack");

            // The order of these calls sets the indices SwitchTab uses: 0 dashboard, 1 menu, 2
            // wishlist, 3 cart, 4 account. Titles are empty, so tabs show only icons.
            tabbedNavigation.AddTab<DashboardPageModel>("", "home_default");
            tabbedNavigation.AddTab<MainMenuPageModel>("", "menu_default");
            tabbedNavigation.AddTab<WishlistPageModel>("", "wishlist_default");
            tabbedNavigation.AddTab<CartPageModel>("", "basket_default");
            tabbedNavigation.AddTab<AccountPageModel>("", "account_default");

            tabbedNavigation.Effects.Add(Effect.Resolve("Jaldazo.XamarinApp.NoShiftEffect"));

            Init.InitTabbedNavigation(tabbedNavigation);
        }

        /// <summary>
        /// Packs the four arguments into a tuple passed as init data to the splash page model; with
        /// defaults it passes 0, 0, null and false.
        /// </summary>
        public void SwitchToSplashPage(int oldCountry = default, int newCountry = default, string newFlag = default, bool showCountrySwitch = default)
        {
            Tuple<int, int, string, bool> _tuple = new Tuple<int, int, string, bool>(oldCountry, newCountry, newFlag, showCountrySwitch);

            Page page = FreshPageModelResolver.ResolvePageModel<SplashPageModel>(_tuple);
            AzNavigationContainer navigationContainer = new AzNavigationContainer(page);
            MainPage = navigationContainer;
        }

        /// <summary>
        /// Acts only when MainPage is the tabbed container itself and skips indices at or past the
        /// tab count; with five tabs, SwitchTab(5) does nothing.
        /// </summary>
        public void SwitchTab(int tabId)
        {
            if (MainPage is JaldazoTabbedNavigationContainer navigationContainer)
            {
                if (navigationContainer.Children.Count > tabId)
                {
                    navigationContainer.CurrentPage = navigationContainer.Children[tabId];
                }
            }
        }

        /// <summary>
        /// Returns false for null and for any path other than /User/NewPassword; the query string
        /// is not part of LocalPath. A Uri constructor throws on a relative or malformed string. A
        /// match only stores the action, which runs on the next OnStart or OnResume.
        /// </summary>
        public bool InvokeAppUrl(string url)
        {
            if (url == null)
            {
                return false;
            }

            Uri uri = new Uri(url);
            if (uri.LocalPath == "/User/NewPassword")
            {
                _appUrlInvocation = async () =>
                {
                    try
                    {
                        // While the splash container is MainPage, the password page becomes a new
                        // root; otherwise it is pushed onto the current page model's stack.
                        if (MainPage is AzNavigationContainer)
                        {
                            Page page = FreshPageModelResolver.ResolvePageModel<Step2PasswordForgottenPageModel>(uri);
                            MainPage = new AzNavigationContainer(page);
                        }
                        else
                        {
                            BasePageModel pageModel = ResolvePageModel();
                            if (pageModel != null)
                            {
                                await pageModel.CoreMethods.PushPageModel<Step2PasswordForgottenPageModel>(uri);
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                };
                return true;
            }

            return false;
        }

        /// <summary>
        /// Acts only on "sale" in any letter case and opens an Offers search on the current page
        /// model; any exception, including one from a missing page model, is discarded.
        /// </summary>
        public async void NavigatePushNotificationType(string url)
        {
            if (string.IsNullOrEmpty(url))
            {
                return;
            }

            if (url.ToLower() == "sale")
            {
                try
                {
                    MainMenuRowViewModel mainMenuRowViewModel = new MainMenuRowViewModel
                    {
                        ReferenceType = ReferenceTypeEnum.Offers,
                        Text = "Sale",
                        SearchNavigation = new SearchNavigationViewModel
                        {
                            HeaderBarText = "Sale",
                            SearchMode = Jaldazo.Utils.Search.SearchMode.Offers
                        }
                    };

                    await ResolvePageModel().ProcessSearch(mainMenuRowViewModel);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Checks the MainPage's own binding context first, then the current page of a FreshMvvm or
        /// Az container, then the current page inside a NavigationPage; returns null if none is a
        /// BasePageModel.
        /// </summary>
        public BasePageModel ResolvePageModel()
        {
            BasePageModel basePageModel = MainPage?.BindingContext as BasePageModel;

            if (basePageModel != null)
            {
                return basePageModel;
            }

            Page page = null;

            if (MainPage is FreshNavigationContainer)
            {
                page = ((FreshNavigationContainer)MainPage).CurrentPage;
            }
            else if (MainPage is FreshTabbedNavigationContainer)
            {
                page = ((FreshTabbedNavigationContainer)MainPage).CurrentPage;
            }
            else if (MainPage is AzNavigationContainer)
            {
                page = ((AzNavigationContainer)MainPage).CurrentPage;
            }

            BasePageModel currentPageModel = page?.BindingContext as BasePageModel;

            if (currentPageModel != null)
            {
                return currentPageModel;
            }

            if (page is NavigationPage navigationPage)
            {
                return navigationPage.CurrentPage?.BindingContext as BasePageModel;
            }

            return null;
        }
    }
}
