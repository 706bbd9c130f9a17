/*
 * Declares the app's asynchronous link to the shop backend. Most methods return a Task of a shop
 * view model, an API response type or VoidType, and together they cover catalog search, cart and
 * coupon edits, checkout with several payment providers, login, addresses, orders, wishlist and
 * settings. The AuthToken, RefreshToken and DeviceToken properties, SetRequestHeader and the
 * ResponseReceived event are instance-level state and hooks rather than per-call arguments. Order
 * and address edits answer with ApiOrderResponse, so a caller gets the order's state back from
 * each change. Some calls accept a CancellationToken, often as an optional one, while placing an
 * order and most account-changing calls take none.
 */
using Jaldazo.Shop.Api;
using Jaldazo.Shop.ViewModels;
using Jaldazo.Shop.ViewModels.Api;
using Jaldazo.Shop.ViewModels.ViewModels.Products;
using Jaldazo.Shop.ViewModels.ViewModels.Zenloop;
using Jaldazo.XamarinApp.Utils;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;

namespace Jaldazo.XamarinApp.Services
{
    public interface IApiDataService
    {
        /// <summary>
        /// Exposed with public setters, so any holder of this interface can read or replace the
        /// session tokens between calls.
        /// </summary>
        string AuthToken { get; set; }
        string RefreshToken { get; set; }
        string DeviceToken { get; set; }

        /// <summary>
        /// Handlers get the raw HttpResponseMessage, so they can look at status codes and headers
        /// that the typed Task results do not carry.
        /// </summary>
        event Action<HttpResponseMessage> ResponseReceived;

        /// <summary>
        /// The CallerMemberName attribute fills member with the calling member's name when the
        /// argument is left out, so callers normally omit it; values may be null by default.
        /// </summary>
        void LogException(string message, Exception ex, Dictionary<string, string> values = null, [CallerMemberName] string member = "");

        void LogInfo(string message, Dictionary<string, string> values = null, [CallerMemberName] string member = "");

        /// <summary>
        /// Synchronous void, so a caller cannot await the send or see whether it failed.
        /// </summary>
        void SendAndCleanUpClientLog();

        Task<CreateRatingViewModel> AddRating(CreateRatingViewModel model);

        void SetRequestHeader(string key, string value);

        /// <summary>
        /// Use this service method to load the list of products for given search parameters.
        /// </summary>
        Task<ProductListViewModel> GetProducts(SearchNavigationViewModel model, CancellationToken cancellationToken = default(CancellationToken), bool infoOnly = false);

        /// <summary>
        /// Unlike GetProducts, these header-page calls require a cancellation token argument.
        /// </summary>
        Task<HeaderPageViewModel> GetProductListImageHeaderPageViewModel(SearchNavigationViewModel model, CancellationToken cancellationToken);

        Task<HeaderPageViewModel> GetProductListHeaderPageViewModel(SearchNavigationViewModel model, CancellationToken cancellationToken);

        Task<List<SuggestionViewModel>> Suggest(string text, CancellationToken cancellationToken = default(CancellationToken));

        Task<MultiModelWrapper> SearchGeneral(SearchNavigationViewModel model, CancellationToken cancellationToken = default(CancellationToken));

        Task<ProductDetailsViewModel> GetProductDetails(int articleId, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Takes the current ApiOrder but no cancellation token, so the request cannot be cancelled
        /// through this signature.
        /// </summary>
        Task<ApiShopData> GetShopData(ApiOrder apiOrder);

        Task<List<MenuItemViewModel>> GetMenu(CancellationToken cancellationToken);

        Task<List<IncentiveViewModel>> GetIncentives(CancellationToken cancellationToken);

        Task<List<RowControlBaseViewModel>> GetDashBoard(bool postOrder, CancellationToken cancellationToken);

        /// <summary>
        /// Use this method to get LandingPage of given type (By id or by ActionUrl).
        /// </summary>
        Task<LandingPageViewModel> GetLandingPage(NavigationBase nav, CancellationToken cancellationToken);

        Task<ApiOrderResponse> OrderGetViewModel(ApiOrder apiOrder);

        /// <summary>
        /// Use this method to add a variation to the current order.
        /// </summary>
        Task<ApiOrderResponse> OrderAddVariation(ApiOrder order, int idVariation, int amount, bool giftWrap = false, bool setTotalAmount = false, decimal? unitPrice = null, string engraving = "");

        Task<ApiOrderResponse> OrderAddCoupon(ApiOrder order, string code, bool fromCart);

        Task<ApiOrderResponse> OrderRemoveCoupon(ApiOrder order, bool fromCart);

        Task<ApiOrderResponse> OrderAddGiftCard(ApiOrder order, string code);

        /// <summary>
        /// The Amazon Pay calls each use a dedicated request type and take a cancellation token,
        /// unlike the coupon and gift-card calls above.
        /// </summary>
        Task<ApiCreateAmazonPayCheckoutPaymentResponse> OrderCreateAmazonPayCheckoutPayment(ApiCreateAmazonPayCheckoutPaymentRequest request, CancellationToken cancellationToken);

        Task<ApiOrderResponse> OrderGetAmazonPayPaymentDetails(ApiPaymentAmazonPayDetailsRequest request, CancellationToken cancellationToken);

        Task<ApiProcessAmazonPayOrderResponse> OrderProcessAmazonPayOrder(ApiProcessAmazonPayOrderRequest request, CancellationToken cancellationToken);

        /// <summary>
        /// Both PayPal calls take the same ApiOrder and return the same ApiPaymentPayPalCreation
        /// type.
        /// </summary>
        Task<ApiPaymentPayPalCreation> OrderGetPaypalCheckoutData(ApiOrder order, CancellationToken cancellationToken);

        Task<ApiPaymentPayPalCreation> OrderCreatePayPalExpressCheckoutPayment(ApiOrder order, CancellationToken cancellationToken);

        Task<ApiOrderResponse> OrderGetPayPalExpressPaymentDetails(ApiPaymentPayPalExpressDetailsRequest request, CancellationToken cancellationToken);

        Task<ApiPaymentTeleCashConnectForm> OrderGetTelecashCheckoutData(ApiOrder order, CancellationToken cancellationToken);

        Task<ApiPaymentKlarnaPaymentsCreation> OrderCreateKlarnaPaymentSession(ApiOrder order, CancellationToken cancellationToken);

        /// <summary>
        /// Takes the same ApiPlaceOrderData type as ValidateOrderBeforeBuy, so one built payload
        /// can be passed to both; there is no cancellation token.
        /// </summary>
        Task<ApiPlaceOrderResponse> PlaceOrder(ApiPlaceOrderData apiPaymentData);

        /// <summary>
        /// Returns Task&lt;VoidType&gt; rather than Task, keeping the generic Task&lt;T&gt; shape
        /// of the other methods.
        /// </summary>
        Task<VoidType> AutoLogin(CancellationToken cancellationToken);

        Task<LoginViewModel> Login(ApiLogin model);

        Task<VoidType> Logout();


        /// <summary>
        /// Returns the same LoginViewModel type as Login.
        /// </summary>
        Task<LoginViewModel> RegisterUser(RegisterUserViewModel input);


        Task<string> GetUserRefferalDiscount();

        Task<string> GetUserRefferalCode();

        /// <summary>
        /// Adds a variation to the wishlist an returns the updated wishlist.
        /// </summary>
        Task<WishlistViewModel> AddToWishlist(int idVariation);

        /// <summary>
        /// Gets the wishlist for the current user.
        /// </summary>
        Task<WishlistViewModel> GetWishlist();

        /// <summary>
        /// Clears the wishlist for the current user and returns the wishlist.
        /// </summary>
        Task<WishlistViewModel> ClearWishlist();

        /// <summary>
        /// Removes a variation from the wishlist and returns the updated wishlist.
        /// </summary>
        Task<WishlistViewModel> RemoveFromWishlist(int idVariation);


        Task<List<AddressBaseViewModel>> GetAllAddresses(CancellationToken cancellationToken);


        /// <summary>
        /// Address changes answer with ApiOrderResponse rather than an address list.
        /// </summary>
        Task<ApiOrderResponse> RemoveAddress(RemoveAddressViewModel input);


        /// <summary>
        /// The three address searches each pair a request type with its own response type and take
        /// no cancellation token.
        /// </summary>
        Task<AustrianPackingStationAddressResponseViewModel> SearchAddress(AustrianPackingStationAddressViewModel input);


        Task<AustrianPostOfficeAddressResponseViewModel> SearchPostOfficeAddress(AustrianPostOfficeAddressViewModel input);


        Task<PostNordServicePointResponseViewModel> SearchPostNordAddress(PostNordServicePointAddressViewModel input);


        Task<ApiOrderResponse> UpdateAddress(UpdateAddressViewModel input);


        Task<ApiOrderResponse> RegisterAddress(RegisterAddressViewModel input);


        Task<ApiOrderResponse> ChangeDefaultAddresses(DefaultAddressesViewModel input);


        Task<List<AddressTypeViewModel>> GetAddressTypes(string country, CancellationToken cancellationWhenPageDisappears);


        Task<ApiUserOrdersResponse> GetUserOrders(CancellationToken cancellationToken);


        Task<OrderDetailsViewModel> GetUserOrder(int orderId, CancellationToken cancellationToken);


        Task<ContactFormViewModel> SendContactForm(ContactFormViewModel input);


        Task<ApiUser> UpdatePersonalData(PersonalDataViewModel input);


        Task<ResponseModelBase> CreateReturn(ApiCreateReturn input);


        Task<TextInfoViewModel> GetAboutUsText(CancellationToken cancellationToken);


        Task<VoidType> DeleteAccount(DeleteUserViewModel input);


        Task<VoidType> UpdatePassword(UpdatePasswordViewModel input);

        Task<VoidType> StartResetPassword(PasswordForgottenViewModel input);

        Task<VoidType> FinishResetPassword(ApiFinishResetPassword input);


        Task<ApiVersionCheck> CheckVersion(int appVersion);


        /// <summary>
        /// Takes the order as input, so providers are fetched for a specific order rather than in
        /// general.
        /// </summary>
        Task<List<ShippingProviderViewModel>> GetShippingProviders(ApiOrder apiOrder, CancellationToken cancellationToken);


        Task<UserSettingsViewModel> GetUserSettings(CancellationToken cancellationToken);


        Task<ApiSaveUserSettingsResponse> SaveUserSettings(ApiSaveUserSettings input);


        /// <summary>
        /// This is a method that return totals of given order. Has to be called before actual buy.
        /// </summary>
        Task<ApiOrderResponse> ValidateOrderBeforeBuy(ApiPlaceOrderData input);


        Task<AssetsInfoViewModel> GetUserAssets(CancellationToken cancellationToken);


        Task<VoidType> ChangeLanguage(int language);

        /// <summary>
        /// The enum is written fully qualified because, with using System in scope, a bare
        /// OperatingSystem name would resolve to System.OperatingSystem.
        /// </summary>
        Task<VoidType> RegisterForPushNotifications(string token, Jaldazo.UtilsStd.Enums.OperatingSystem os);

        /// <summary>
        /// Takes the same token and operating system pair as registration.
        /// </summary>
        Task<VoidType> UnregisterForPushNotifications(string token, Jaldazo.UtilsStd.Enums.OperatingSystem os);


        Task<string> NewsletterSubscribe();


        Task<string> NewsletterUnsubscribe();


        Task<VoidType> NewsletterResendEmail();


        /// <summary>
        /// Unlike most calls here, reports the outcome as a bool; mark is passed as a plain int.
        /// </summary>
        Task<bool> SubmitZenloopAnswer(ZenloopSubmitionModel model, int mark);


        Task<ImageTextSliderLargeViewModel> GetOrderConfirmServices();
    }
}
