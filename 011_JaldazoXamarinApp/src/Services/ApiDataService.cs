/*
 * Maps each shop operation (product search and details, cart and checkout, payment-provider setup,
 * account, wishlist, addresses, orders, pages, ratings, settings, push and newsletter) to a
 * relative URL and hands it to the GetObject, PostObject or Post helpers inherited from
 * ApiRequestService. Simple values go into the query string, while larger inputs such as ApiOrder
 * or view models are passed as the request object of PostObject. Domain, language and the HTTPS
 * choice go to the base constructor; the only state kept here is the optional file service. Some
 * methods pass a CancellationToken through and others, such as the cart-editing Order calls and
 * PlaceOrder, take none. A few endpoints discard the reply and return VoidType.Instance.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using Jaldazo.Shop.Api;
using Jaldazo.Shop.ViewModels;
using Jaldazo.Shop.ViewModels.Api;
using Jaldazo.Shop.ViewModels.ViewModels.Products;
using Jaldazo.Shop.ViewModels.ViewModels.Zenloop;
using Jaldazo.UtilsStd;
using Jaldazo.XamarinApp.Utils;
using OperatingSystem = Jaldazo.UtilsStd.Enums.OperatingSystem;

namespace Jaldazo.XamarinApp.Services
{
	/// <summary>
	/// Each method is a thin wrapper whose only logic is building the route string and choosing
	/// between the GetObject, PostObject and Post helpers.
	/// </summary>
	public class ApiDataService : ApiRequestService, IApiDataService
	{
		/// <summary>
		/// Optional file service given at construction; it stays null when the caller omits it.
		/// </summary>
		private FileService _fileService;

		/// <summary>
		/// Forwards domain and language to the base with a fixed true as third argument; useHttps
		/// defaults to true, so callers must pass false explicitly to change it.
		/// </summary>
		public ApiDataService(string domain, int languageId, bool useHttps = true, FileService fileService = null) : base(domain, languageId, true, useHttps)
		{
			_fileService = fileService;
		}

		#region Products

		public async Task<ProductListViewModel> GetProducts(SearchNavigationViewModel model, CancellationToken cancellationToken, bool infoOnly = false)
		{
			// The bool is interpolated with bool.ToString, so the query reads infoonly=True or
			// infoonly=False; the search model travels as the posted object.
			var url = $"Product/Search?infoonly={infoOnly}";
			return await PostObject<ProductListViewModel>(url, model, cancellationToken);
		}

		/// <summary>
		/// Takes the same SearchNavigationViewModel as GetProducts, so one model can drive both the
		/// list and its header.
		/// </summary>
		public async Task<HeaderPageViewModel> GetProductListImageHeaderPageViewModel(SearchNavigationViewModel model, CancellationToken cancellationToken)
		{
			return await PostObject<HeaderPageViewModel>("Product/ProductListImageHeader", model, cancellationToken);
		}

		public async Task<HeaderPageViewModel> GetProductListHeaderPageViewModel(SearchNavigationViewModel model, CancellationToken cancellationToken)
		{
			return await PostObject<HeaderPageViewModel>("Product/ProductListHeader", model, cancellationToken);
		}

		public async Task<List<SuggestionViewModel>> Suggest(string text, CancellationToken cancellationToken)
		{
			// WebUtility.UrlEncode escapes reserved characters and turns spaces into plus signs,
			// so "red & blue" becomes red+%26+blue and cannot split the query string.
			var url = $"Product/Suggest?text={WebUtility.UrlEncode(text)}";
			return await GetObject<List<SuggestionViewModel>>(url, cancellationToken);
		}

		public async Task<MultiModelWrapper> SearchGeneral(SearchNavigationViewModel model, CancellationToken cancellationToken)
		{
			return await PostObject<MultiModelWrapper>("Product/SearchGeneral", model, cancellationToken);
		}

		public async Task<ProductDetailsViewModel> GetProductDetails(int articleId, CancellationToken cancellationToken)
		{
			var url = $"Product/Details?id={articleId}";
			return await GetObject<ProductDetailsViewModel>(url, cancellationToken);
		}
				
		#endregion

		#region Order related


		/// <summary>
		/// Posts the client-held ApiOrder and returns ApiOrderResponse; unlike the product calls,
		/// this and the other cart-editing calls accept no CancellationToken.
		/// </summary>
		public async Task<ApiOrderResponse> OrderGetViewModel(ApiOrder order)
		{
			return await PostObject<ApiOrderResponse>("Order/GetOrderViewModel", order);
		}

		public async Task<ApiOrderResponse> OrderAddVariation(ApiOrder order, int idVariation, int amount, bool giftWrap = false, bool setTotalAmount = false, decimal? unitPrice = null, string engraving = "")
		{
			// Bools render as True/False, a null engraving is sent as empty, and unitPrice uses
			// InvariantCulture so 12.5m goes out as 12.5 even under a comma-decimal culture.
			// Example: idVariation 7, amount 2, engraving "A&B", no price gives
			// idVariation=7&amount=2&giftWrap=False&setTotalAmount=False&engraving=A%26B&unitPrice=
			// with an empty price value.
			var url = $"Order/AddVariation?idVariation={idVariation}&amount={amount}&giftWrap={giftWrap}&setTotalAmount={setTotalAmount}&engraving={Uri.EscapeDataString(engraving ?? string.Empty)}&unitPrice={unitPrice?.ToString(CultureInfo.InvariantCulture)}";
			return await PostObject<ApiOrderResponse>(url, order);
		}

		public async Task<ApiOrderResponse> OrderAddCoupon(ApiOrder order, string code, bool fromCart)
		{
			// Uri.EscapeDataString throws ArgumentNullException for a null code, so a string must
			// be supplied; the code is escaped so characters like & or spaces stay inside the
			// coupon value.
			var url = $"Order/AddCoupon?coupon={Uri.EscapeDataString(code)}&fromCart={fromCart}";
			return await PostObject<ApiOrderResponse>(url, order);
		}

		public async Task<ApiOrderResponse> OrderRemoveCoupon(ApiOrder order, bool fromCart)
		{
			// No coupon code is sent; only the fromCart flag and the posted order go to the
			// server.
			var url = $"Order/RemoveCoupon?fromCart={fromCart}";
			return await PostObject<ApiOrderResponse>(url, order);
		}

		public async Task<ApiOrderResponse> OrderAddGiftCard(ApiOrder order, string code)
		{
			// As with coupons, a null code throws in Uri.EscapeDataString before any request is
			// made.
			var url = $"Order/AddGiftCard?code={Uri.EscapeDataString(code)}";
			return await PostObject<ApiOrderResponse>(url, order);
		}

		public async Task<ApiCreateAmazonPayCheckoutPaymentResponse> OrderCreateAmazonPayCheckoutPayment(ApiCreateAmazonPayCheckoutPaymentRequest request, CancellationToken cancellationToken)
		{
			// The payment-provider calls post either a dedicated request type or the ApiOrder to a
			// fixed Order route and pass the token through to PostObject.
			var url = "Order/CreateAmazonPayCheckoutPayment";
			return await PostObject<ApiCreateAmazonPayCheckoutPaymentResponse>(url, request, cancellationToken);
		}

		public async Task<ApiOrderResponse> OrderGetAmazonPayPaymentDetails(ApiPaymentAmazonPayDetailsRequest request, CancellationToken cancellationToken)
		{
			var url = "Order/GetAmazonPayPaymentDetails";
			return await PostObject<ApiOrderResponse>(url, request, cancellationToken);
		}

		public async Task<ApiProcessAmazonPayOrderResponse> OrderProcessAmazonPayOrder(ApiProcessAmazonPayOrderRequest request, CancellationToken cancellationToken)
		{
			var url = "Order/ProcessAmazonPayOrder";
			return await PostObject<ApiProcessAmazonPayOrderResponse>(url, request, cancellationToken);
		}

		public async Task<ApiPaymentPayPalCreation> OrderGetPaypalCheckoutData(ApiOrder order, CancellationToken cancellationToken)
		{
			var url = "Order/GetPaypalCheckoutData";
			return await PostObject<ApiPaymentPayPalCreation>(url, order, cancellationToken);
		}

		public async Task<ApiPaymentPayPalCreation> OrderCreatePayPalExpressCheckoutPayment(ApiOrder order, CancellationToken cancellationToken)
		{
			var url = "Order/CreatePayPalExpressCheckoutPayment";
			return await PostObject<ApiPaymentPayPalCreation>(url, order, cancellationToken);
		}

		public async Task<ApiOrderResponse> OrderGetPayPalExpressPaymentDetails(ApiPaymentPayPalExpressDetailsRequest request, CancellationToken cancellationToken)
		{
			var url = "Order/GetPayPalExpressPaymentDetails";
			return await PostObject<ApiOrderResponse>(url, request, cancellationToken);
		}

		public async Task<ApiPaymentTeleCashConnectForm> OrderGetTelecashCheckoutData(ApiOrder order, CancellationToken cancellationToken)
		{
			var url = "Order/GetTelecashCheckoutData";
			return await PostObject<ApiPaymentTeleCashConnectForm>(url, order, cancellationToken);
		}
		
		public async Task<ApiPaymentKlarnaPaymentsCreation> OrderCreateKlarnaPaymentSession(ApiOrder order, CancellationToken cancellationToken)
		{
			var url = "Order/CreateKlarnaPaymentSession";
			return await PostObject<ApiPaymentKlarnaPaymentsCreation>(url, order, cancellationToken);
		}

		/// <summary>
		/// Takes no CancellationToken; ValidateOrderBeforeBuy posts the same ApiPlaceOrderData type
		/// to its own route.
		/// </summary>
		public async Task<ApiPlaceOrderResponse> PlaceOrder(ApiPlaceOrderData apiPaymentData)
		{
			var url = "Order/PlaceOrder";
			return await PostObject<ApiPlaceOrderResponse>(url, apiPaymentData);
		}

		#endregion

		public async Task<List<MenuItemViewModel>> GetMenu(CancellationToken cancellationToken)
		{
			return await GetObject<List<MenuItemViewModel>>("MetaData/Menu", cancellationToken);
		}

		public async Task<List<IncentiveViewModel>> GetIncentives(CancellationToken cancellationToken)
		{
			return await GetObject<List<IncentiveViewModel>>("Product/GetIncentives", cancellationToken);
		}

		/// <summary>
		/// Although under the MetaData route, this is a POST carrying the current ApiOrder, unlike
		/// GetMenu, which is a plain GET.
		/// </summary>
		public async Task<ApiShopData> GetShopData(ApiOrder apiOrder)
		{
			return await PostObject<ApiShopData>("MetaData/ShopData", apiOrder);
		}

		#region Auth

		public async Task<VoidType> AutoLogin(CancellationToken cancellationToken)
		{
			// Posts with no request object and returns whatever Post yields for VoidType, whereas
			// Logout replaces the reply with VoidType.Instance.
			return await Post<VoidType>("auth/AutoLogin", cancellationToken);
		}

		public async Task<LoginViewModel> Login(ApiLogin model)
		{
			return await PostObject<LoginViewModel>("auth/login", model);
		}

		public async Task<VoidType> Logout()
		{
			// The reply is requested as object and thrown away, so on success callers get the
			// shared VoidType.Instance.
			await Post<object>("auth/logout");
			return VoidType.Instance;
		}

		public async Task<ApiUser> UpdatePersonalData(PersonalDataViewModel input)
		{
			var url = "account/update-personal-data";
			return await PostObject<ApiUser>(url, input);
		}

		public async Task<ResponseModelBase> CreateReturn(ApiCreateReturn input)
		{
			var url = "account/create-return";
			return await PostObject<ResponseModelBase>(url, input);
		}

		public async Task<TextInfoViewModel> GetAboutUsText(CancellationToken cancellationToken)
		{
			var url = "account/aboutus-text";
			return await GetObject<TextInfoViewModel>(url, cancellationToken);
		}

		public async Task<LoginViewModel> RegisterUser(RegisterUserViewModel input)
		{
			// Registration returns the same LoginViewModel type as Login.
			return await PostObject<LoginViewModel>("auth/register", input);
		}

		public async Task<string> GetUserRefferalDiscount()
		{
			var url = "account/GetUserRefferalDiscount";
			// The reply is deserialized as a plain string; no cancellation token is accepted.
			return await GetObject<string>(url);
		}

		public async Task<string> GetUserRefferalCode()
		{
			var url = "account/GetUserRefferalCode";
			return await GetObject<string>(url);
		}

		#endregion

		#region Wishlist

		public async Task<WishlistViewModel> AddToWishlist(int idVariation)
		{
			// Wishlist changes send the variation id in the query with no body, and each returns
			// the resulting WishlistViewModel.
			var url = $"wishlist/add?idVariation={idVariation}";
			return await Post<WishlistViewModel>(url);
		}

		public async Task<WishlistViewModel> GetWishlist()
		{
			return await GetObject<WishlistViewModel>("wishlist");
		}

		public async Task<WishlistViewModel> ClearWishlist()
		{
			return await Post<WishlistViewModel>("wishlist/clear");
		}

		public async Task<WishlistViewModel> RemoveFromWishlist(int idVariation)
		{
			var url = $"wishlist/remove?idVariation={idVariation}";
			return await Post<WishlistViewModel>(url);
		}

		#endregion

		#region Addresses

		public async Task<List<AddressBaseViewModel>> GetAllAddresses(CancellationToken cancellationToken)
		{
			return await GetObject<List<AddressBaseViewModel>>("address/all", cancellationToken);
		}

		public async Task<ApiOrderResponse> RemoveAddress(RemoveAddressViewModel input)
		{
			return await PostObject<ApiOrderResponse>("address/remove", input);
		}

		public async Task<AustrianPackingStationAddressResponseViewModel> SearchAddress(AustrianPackingStationAddressViewModel input)
		{
			// Each carrier search posts its own request model to its own address route and gets a
			// matching response type.
			return await PostObject<AustrianPackingStationAddressResponseViewModel>("address/search", input);
		}

		public async Task<AustrianPostOfficeAddressResponseViewModel> SearchPostOfficeAddress(AustrianPostOfficeAddressViewModel input)
		{
			return await PostObject<AustrianPostOfficeAddressResponseViewModel>("address/search-atpostoffice", input);
		}

		public async Task<PostNordServicePointResponseViewModel> SearchPostNordAddress(PostNordServicePointAddressViewModel input)
		{
			return await PostObject<PostNordServicePointResponseViewModel>("address/search-postnord", input);
		}

		public async Task<ApiOrderResponse> UpdateAddress(UpdateAddressViewModel input)
		{
			return await PostObject<ApiOrderResponse>("address/update", input);
		}

		public async Task<ApiOrderResponse> RegisterAddress(RegisterAddressViewModel input)
		{
			// A new address posts to the bare address route, while updates, removals and default
			// changes use sub-routes; all of them return ApiOrderResponse.
			return await PostObject<ApiOrderResponse>("address", input);
		}

		public async Task<ApiOrderResponse> ChangeDefaultAddresses(DefaultAddressesViewModel input)
		{
			return await PostObject<ApiOrderResponse>("address/change-default-addresses", input);
		}

		public async Task<List<AddressTypeViewModel>> GetAddressTypes(string country, CancellationToken cancellationToken)
		{
			// A null country becomes an empty value, country=, instead of throwing in
			// Uri.EscapeDataString; "AT" stays country=AT.
			var url = "address/address-types?country=" + Uri.EscapeDataString(country ?? string.Empty);
			return await GetObject<List<AddressTypeViewModel>>(url, cancellationToken);
		}

		#endregion

		#region Orders

		public async Task<ApiUserOrdersResponse> GetUserOrders(CancellationToken cancellationToken)
		{
			var url = "order/userorders";
			return await GetObject<ApiUserOrdersResponse>(url, cancellationToken);
		}

		public async Task<OrderDetailsViewModel> GetUserOrder(int orderId, CancellationToken cancellationToken)
		{
			var url = $"order/userorder?orderId={orderId}";
			return await GetObject<OrderDetailsViewModel>(url, cancellationToken);
		}
		#endregion

		#region Contact
		public async Task<ContactFormViewModel> SendContactForm(ContactFormViewModel input)
		{
			var url = "account/contact";
			// The posted form is returned as the same ContactFormViewModel type.
			return await PostObject<ContactFormViewModel>(url, input);
		}

		#endregion

		#region Dashboard

		public async Task<List<RowControlBaseViewModel>> GetDashBoard(bool postOrder, CancellationToken cancellationToken)
		{
			// postOrder is sent as True or False.
			var url = $"page/dashboard?postOrder={postOrder}";
			return await GetObject<List<RowControlBaseViewModel>>(url, cancellationToken);
		}

		public async Task<LandingPageViewModel> GetLandingPage(NavigationBase nav, CancellationToken cancellationToken)
		{
			// The landing page is chosen by the posted NavigationBase, not by query parameters.
			var url = "page/landing";
			return await PostObject<LandingPageViewModel>(url, nav, cancellationToken);
		}

		#endregion

		#region Ratings

		public async Task<CreateRatingViewModel> AddRating(CreateRatingViewModel input)
		{
			var url = "ratings/add";
			return await PostObject<CreateRatingViewModel>(url, input);
		}
		#endregion

		public async Task<VoidType> DeleteAccount(DeleteUserViewModel input)
		{
			// DeleteAccount and the password calls deserialize the reply as VoidType through
			// PostObject, so unlike Logout they return whatever PostObject produces.
			var url = "account/deleteaccount";
			return await PostObject<VoidType>(url, input);
		}

		public async Task<VoidType> UpdatePassword(UpdatePasswordViewModel input)
		{
			var url = "account/update-password";
			return await PostObject<VoidType>(url, input);
		}

		public async Task<VoidType> StartResetPassword(PasswordForgottenViewModel input)
		{
			var url = "account/start-reset-password";
			return await PostObject<VoidType>(url, input);
		}

		public async Task<VoidType> FinishResetPassword(ApiFinishResetPassword input)
		{
			var url = "account/finish-reset-password";
			return await PostObject<VoidType>(url, input);
		}

		public Task<ApiVersionCheck> CheckVersion(int appVersion)
		{
			// Not marked async: the task from GetObject is returned as is, without an extra await,
			// and no cancellation token is accepted.
			return GetObject<ApiVersionCheck>("MetaData/CheckVersion?appVersion=" + appVersion);
		}

		public async Task<List<ShippingProviderViewModel>> GetShippingProviders(ApiOrder apiOrder, CancellationToken cancellationToken)
		{
			var url = "Order/GetShippingProviders";
			return await PostObject<List<ShippingProviderViewModel>>(url, apiOrder, cancellationToken);
		}

		public async Task<UserSettingsViewModel> GetUserSettings(CancellationToken cancellationToken)
		{
			// Reading and saving settings share the Account/settings route and differ only in
			// using GetObject versus PostObject.
			var url = "Account/settings";
			return await GetObject<UserSettingsViewModel>(url, cancellationToken);
		}

		public async Task<ApiSaveUserSettingsResponse> SaveUserSettings(ApiSaveUserSettings input)
		{
			var url = "Account/settings";
			return await PostObject<ApiSaveUserSettingsResponse>(url, input);
		}

		public async Task<ApiOrderResponse> ValidateOrderBeforeBuy(ApiPlaceOrderData input)
		{
			var url = "Order/ValidateOrderBeforeBuy";
			return await PostObject<ApiOrderResponse>(url, input);
		}

		public async Task<AssetsInfoViewModel> GetUserAssets(CancellationToken cancellationToken)
		{
			var url = "Account/UserAssets";
			return await GetObject<AssetsInfoViewModel>(url, cancellationToken);
		}

		public async Task<VoidType> ChangeLanguage(int languageId)
		{
			var url = $"Account/DoChangeUserLanguage?languageId={languageId}";
			// The reply is read as object and ignored; this languageId is sent only to this
			// endpoint and is separate from the one given to the base constructor.
			var result = await Post<object>(url);
			return VoidType.Instance;
		}

		public async Task<VoidType> RegisterForPushNotifications(string token, OperatingSystem os)
		{
			// The :d format writes the enum as its underlying integer, so a member with value 2 is
			// sent as os=2 rather than by name.
			var url = $"Account/RegisterForPushNotifications?token={token}&os={os:d}";
			var result = await Post<object>(url);
			return VoidType.Instance;
		}

		public async Task<VoidType> UnregisterForPushNotifications(string token, OperatingSystem os)
		{
			// Mirrors registration, with the same token and numeric os format.
			var url = $"Account/UnregisterForPushNotifications?token={token}&os={os:d}";
			var result = await Post<object>(url);
			return VoidType.Instance;
		}

		public async Task<string> NewsletterSubscribe()
		{
			var url = $"Account/NewsletterSubscribe";
			// Subscribe and unsubscribe read the reply as a string, while NewsletterResendEmail
			// discards its reply.
			return await GetObject<string>(url);
		}

		public async Task<string> NewsletterUnsubscribe()
		{
			var url = $"Account/NewsletterUnsubscribe";
			return await GetObject<string>(url);
		}

		public async Task<VoidType> NewsletterResendEmail()
		{
			var url = $"Account/NewsletterResendEmail";
			var result = await Post<object>(url);
			return VoidType.Instance;
		}

		public async Task<bool> SubmitZenloopAnswer(ZenloopSubmitionModel model ,int mark)
		{
			// Any exception thrown while posting is caught and turned into false, so callers
			// cannot tell a failed request from a false reply.
			try
			{
				// The mark goes in the query, such as mark=9, and the model is the posted body.
				var url = $"Order/SubmitZenloopRating?mark={mark}";
				return await PostObject<bool>(url, model);
			}
			catch (Exception)
			{
				return false;
			}
		}

		public async Task<ImageTextSliderLargeViewModel> GetOrderConfirmServices()
		{
			// The interpolated string has no placeholders, so this is a fixed route; no
			// cancellation token is accepted.
			var url = $"Page/OrderConfirmServices";
			return await GetObject<ImageTextSliderLargeViewModel>(url);
		}
	}
}
