/*
 * Holds the app's shared session state (current order and its view model, payment data, user,
 * wishlist, recent suggestions, client and device settings, shop data) and keeps it in step with
 * local storage, the data service and app-wide messages. Init restores this state in a fixed
 * order. Device data comes first, so the DeviceData request header exists before any server call.
 * The current order comes next, then the language step, which writes to the order and fetches shop
 * data. Setters for order, wishlist and user broadcast through JaldazoMessaging so pages can
 * refresh, and most of them persist the new value so the next launch can restore it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Jaldazo.Shop.Api;
using Jaldazo.Shop.ViewModels;
using Jaldazo.Shop.ViewModels.Api;
using Jaldazo.Shop.ViewModels.ViewModels.Products;
using Jaldazo.UtilsStd.Enums;
using Jaldazo.Utils.Base.Services;
using Jaldazo.XamarinApp.Core.Payments;
using Jaldazo.XamarinApp.Services;
using Jaldazo.XamarinApp.Utils;
using FreshMvvm;
using Microsoft.AppCenter.Crashes;
using Newtonsoft.Json;
using Xamarin.Essentials;
using OperatingSystem = Jaldazo.UtilsStd.Enums.OperatingSystem;

namespace Jaldazo.XamarinApp.Core
{
    public class ApplicationContext : IApplicationContext
    {
        public CoreSettings CoreSettings { get; } = new CoreSettings();


        /// <summary>
        /// Most recent search suggestions, oldest first. The list starts empty, so InitSuggestions
        /// loads the stored list unless AddSuggestion ran before Init.
        /// </summary>
        public List<SuggestionViewModel> LastSuggestions { get; private set; } = new List<SuggestionViewModel>();
        private ApiUser _currentUser;
        private readonly ClientLog _clientLog;
        
        public ApplicationContext(IApiDataService service, ILocalStorage localstorage, ClientLog clientLog)
        {
            DataService = service;
            LocalStorage = localstorage;
            _clientLog = clientLog;
        }

        public ClientLog ClientLog => _clientLog;

        public ApiClientInfo ClientInfo { get; private set; }

        public ApiOrder CurrentOrder { get; private set; }
        public ApiPaymentData CurrentPaymentData { get; private set; }
        public ApiDeviceSettings DeviceSettings { get; private set; }

        /// <summary>
        /// Needs CurrentOrder to be set. Builds payment data for the chosen method. Only when that
        /// method differs from the order's does it store the method on the order and ask the server
        /// for a recalculated order, which replaces CurrentOrder through SetCurrentOrder.
        /// </summary>
        public async Task SetNewPaymentData(Jaldazo.BL.DataAccess.Domain.AvailablePayments payment)
        {
            CurrentPaymentData = CheckoutPaymentSelector.CreatePaymentDate(payment);

            if (CurrentOrder.PaymentMethod != payment)
            {
                CurrentOrder.PaymentMethod = payment;
                SetCurrentOrder(await this.DataService.OrderGetViewModel(CurrentOrder));
            }
        }

        /// <summary>
        /// Unlike SetNewPaymentData, this changes the order's payment method in place, without
        /// asking the server for a new view model and without broadcasting an order change.
        /// </summary>
        public void SetPaymentData(ApiPaymentData paymentData)
        {
            CurrentPaymentData = paymentData;
            if (CurrentOrder.PaymentMethod != paymentData.Payment)
            {
                CurrentOrder.PaymentMethod = paymentData.Payment;
            }
        }

        public WishlistViewModel CurrentWishlist { get; private set; }

        public ApiUser CurrentUser
        {
            get { return _currentUser; }
            set
            {
                // Assigning null notifies again even when the user was already null. Listeners
                // receive an empty ApiUser instead of null, so they never need a null check.
                if (_currentUser != value || value == null)
                {
                    _currentUser = value;
                    JaldazoMessaging.SendUserChanged(_currentUser ?? new ApiUser());
                }
            }
        }

        public void AddSuggestion(SuggestionViewModel s)
        {
            // Duplicates are found by text, ignoring case: adding "Shoes" after "shoes" changes
            // nothing and skips the storage write.
            if (!LastSuggestions.Where(x => string.Compare(x.Text, s.Text, true) == 0).Any())
            {
                LastSuggestions.Add(s);

                // Keeps at most 15 entries; the 16th add drops the oldest one at index 0.
                if (LastSuggestions.Count > 15)
                {
                    LastSuggestions.RemoveAt(0);
                }

                LocalStorage.SetValue(DataStoreContentType.LastSuggestions, LastSuggestions);
            }
        }

        public ApiShopData ShopData { get; private set; }

        public ApiOrderViewModel CurrentOrderViewModel { get; private set; }

        /// <summary>
        /// Needs a non-null response; it unpacks the order and its view model.
        /// </summary>
        public void SetCurrentOrder(ApiOrderResponse newOrder)
        {
            SetCurrentOrder(newOrder.ApiOrder, newOrder.ViewModel);
        }

        public void SetCurrentOrder(ApiOrder order, ApiOrderViewModel orderViewModel)
        {
            CurrentOrder = order;
            CurrentOrderViewModel = orderViewModel;

            // Listeners are notified before the pair is written to storage. Both halves are stored
            // separately, and InitCurrentOrder reuses them only when it finds both.
            JaldazoMessaging.SendOrderChanged(CurrentOrderViewModel);

            LocalStorage.SetValue(DataStoreContentType.CurrentOrder, order);
            LocalStorage.SetValue(DataStoreContentType.CurrentOrderViewModel, orderViewModel);
        }

        public void SetCurrentWishlist(WishlistViewModel wishlist)
        {
            CurrentWishlist = wishlist;
            LocalStorage.SetValue(nameof(CurrentWishlist), wishlist);
            JaldazoMessaging.SendWishlistChanged(CurrentWishlist);
        }

        public IApiDataService DataService { get; }

        public ILocalStorage LocalStorage { get; }

        /// <summary>
        /// Order matters here. InitLanguage sets CurrentOrder.IdLanguage, so InitCurrentOrder must
        /// finish first. InitShopData runs last because the language step normally fetches shop
        /// data already, which leaves it as a fallback.
        /// </summary>
        public async Task Init(int languageId)
        {
            InitDeviceData();
      
            await InitCurrentOrder();
           
            await InitLanguage(languageId);

            InitWishlist();
            InitClientInfo();
            InitDeviceSettings();
            
            InitSuggestions();

            await InitShopData();
        }

        public async Task InitLanguage(int languageId)
        {
            // Resolves a language service from the container, loads only the requested language's
            // texts and publishes the service as App.LanguageService.
            var languageService = FreshIOC.Container.Resolve<ILanguageService>();
            
            languageService.ReadTexts(new List<int> { languageId });
            App.LanguageService = languageService;

            // Sets the LanguageId header before the shop data reload, so that reload and every
            // later request carry the new language.
            DataService.SetRequestHeader("LanguageId", languageId.ToString());
            await OnLanguageChanged(languageId);
        }

        private void InitDeviceData()
        {
            // Runs only while no device info exists; after that, every request reuses the header.
            if (CoreSettings.DeviceInfo == null)
            {
                var mainInfo = DeviceDisplay.MainDisplayInfo;
                CoreSettings.DeviceInfo = new ApiDeviceInfo
                {
                    ScreenWidth = (int) mainInfo.Width,
                    ScreenHeight = (int) mainInfo.Height,
                    ScreenDensity = (int)mainInfo.Density,
                    DeviceModel = DeviceInfo.Model,
                    DeviceName = DeviceInfo.Name,
                    VersionString = DeviceInfo.VersionString,
                    Platform = DeviceInfo.Platform.ToString(),
                    ApiVersion = JaldazoApplicationSettings.Version.ToString()
                };

                // Device details are sent as one JSON string in the DeviceData request header.
                var json = JsonConvert.SerializeObject(CoreSettings.DeviceInfo);
                DataService.SetRequestHeader("DeviceData", json);
                GetOperatingSystem();
            }
        }

        public static OperatingSystem GetOperatingSystem()
        {
            // Any platform other than Android or iOS yields OperatingSystem.Unkown.
            var op = OperatingSystem.Unkown;
            if (DeviceInfo.Platform == DevicePlatform.Android)
            {
                op = OperatingSystem.Android;
            }
            else if (DeviceInfo.Platform == DevicePlatform.iOS)
            {
                op = OperatingSystem.iOS;
            }

            return op;
        }

        private async Task<VoidType> InitCurrentOrder()
        {
            if (CurrentOrder == null)
            {
                // Restores the order and its view model as saved by SetCurrentOrder.
                var currentOrder = LocalStorage.TryGetValue<ApiOrder>(DataStoreContentType.CurrentOrder);            
                var currentOrderViewModel = LocalStorage.TryGetValue<ApiOrderViewModel>(DataStoreContentType.CurrentOrderViewModel);

                // If either half is missing, the server rebuilds both, starting from the stored
                // order or from a blank order when nothing was stored.
                if (currentOrder == null || currentOrderViewModel == null)
                {
                    var ap = await DataService.OrderGetViewModel(currentOrder ?? new ApiOrder());
                    currentOrder = ap.ApiOrder;
                    currentOrderViewModel = ap.ViewModel;
                }

                SetCurrentOrder(currentOrder, currentOrderViewModel);
                
                // Restores payment data for the order's current method. Because the method already
                // matches, SetNewPaymentData makes no second server call.
                await SetNewPaymentData(currentOrder.PaymentMethod);
            }

            return VoidType.Instance;
        }

        private void InitWishlist()
        {
            if (CurrentWishlist == null)
            {
                var currentWishlist = LocalStorage.TryGetValue<WishlistViewModel>(DataStoreContentType.CurrentWishlist);
                // Falls back to an empty wishlist, which is then saved and broadcast like any
                // other.
                SetCurrentWishlist(currentWishlist ?? new WishlistViewModel());
            }
        }

        private void InitSuggestions()
        {
            // Suggestions added before Init are kept; only an empty list is replaced from storage.
            if (LastSuggestions == null || !LastSuggestions.Any())
            {
                var currentSuggestions = LocalStorage.TryGetValue<List<SuggestionViewModel>>(DataStoreContentType.LastSuggestions);
                if (currentSuggestions == null)
                {
                    LastSuggestions = new List<SuggestionViewModel>();
                }
                else
                {
                    LastSuggestions = currentSuggestions;
                }
            }
        }

        private void InitClientInfo()
        {
            if (ClientInfo == null)
            {
                // When nothing is stored, the factory creates a new client info with IdLanguage 1.
                ClientInfo = LocalStorage.TryGetValue(DataStoreContentType.ClientInfo, () => new ApiClientInfo
                {
                    IdLanguage = 1
                });
            }
        }

        private void InitDeviceSettings()
        {
            if (DeviceSettings == null)
            {
                // Stored settings serve as the starting value until InitShopDataCore delivers
                // settings from the server.
                DeviceSettings = LocalStorage.TryGetValue(DataStoreContentType.DeviceSettings, () => new ApiDeviceSettings());
            }

            // Pushes the configured log level into the client log.
            if (_clientLog.LogLevel != DeviceSettings.LogLevel)
            {
                _clientLog.LogLevel = DeviceSettings.LogLevel;
            }
        }


        /// <summary>
        /// Needs CurrentOrder. The language is written on the order because GetShopData receives
        /// the order.
        /// </summary>
        public async Task OnLanguageChanged(int languageId)
        {
            CurrentOrder.IdLanguage = languageId;
            await InitShopDataCore();
        }
        
        private async Task<VoidType> InitShopData()
        {
            if (ShopData == null)
            {
                await InitShopDataCore();
            }

            return VoidType.Instance; 
        }


        /// <summary>
        /// Fetches shop data for the current order, swaps in its texts (an empty map when none are
        /// sent), then announces data loaded followed by language changed. Device settings sent by
        /// the server replace the local ones, update the log level and are stored for the next
        /// launch. When none are sent, the previous settings stay.
        /// </summary>
        public async Task InitShopDataCore()
        {
            var shopData = await DataService.GetShopData(CurrentOrder);
            ShopData = shopData;

            LocalizationTexts.Texts = shopData.Texts ?? new Dictionary<string, string>();

            JaldazoMessaging.SendDataLoaded(ShopData);
            JaldazoMessaging.SendLanguageChanged();

            if (shopData.DeviceSettings != null)
            {
                DeviceSettings = shopData.DeviceSettings;

                if (_clientLog.LogLevel != DeviceSettings.LogLevel)
                {
                    _clientLog.LogLevel = DeviceSettings.LogLevel;
                }

                LocalStorage.SetValue(DataStoreContentType.DeviceSettings, DeviceSettings);
            }
        }

        /// <summary>
        /// Static, so it can be called without a context instance. It resolves storage from the
        /// container and reports any failure to App Center instead of throwing.
        /// </summary>
        public static void SetFirebaseToken(string fcmToken)
        {
            try
            {
                FreshIOC.Container.Resolve<ILocalStorage>()
                    .SetValue(DataStoreContentType.FirebaseToken, fcmToken);
            }
            catch (Exception e)
            {
                Crashes.TrackError(e);
            }
        }
    }
}
