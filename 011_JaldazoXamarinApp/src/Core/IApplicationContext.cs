/*
 * Shared application state: core settings, the API data service, client, device and shop data, the
 * signed-in user, the current order and its view model, payment data, the wishlist and recent
 * suggestions. Apart from CurrentUser, this state is exposed read-only and is changed through the
 * Set and Add methods. Init, InitLanguage and OnLanguageChanged each take a language id.
 */
using Jaldazo.BL.DataAccess.Domain;
using Jaldazo.Shop.Api;
using Jaldazo.Shop.ViewModels;
using Jaldazo.Shop.ViewModels.Api;
using Jaldazo.Shop.ViewModels.ViewModels.Products;
using Jaldazo.XamarinApp.Services;
using Jaldazo.XamarinApp.Enums;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Jaldazo.XamarinApp.Core
{
    public interface IApplicationContext
    {
        CoreSettings CoreSettings { get; }

        IApiDataService DataService { get; }

        ApiClientInfo ClientInfo { get; }

        ApiOrder CurrentOrder { get; }

        ApiUser CurrentUser { get; set; }

        ApiDeviceSettings DeviceSettings { get; }

        ApiPaymentData CurrentPaymentData { get; }

        Task SetNewPaymentData(AvailablePayments payment);

        void SetPaymentData(ApiPaymentData paymentData);

        WishlistViewModel CurrentWishlist { get; }

        List<SuggestionViewModel> LastSuggestions { get; }

        void AddSuggestion(SuggestionViewModel s);

        ApiOrderViewModel CurrentOrderViewModel { get; }

        /// <summary>
        /// This overload takes an API order response, while the next one sets an order and its view
        /// model together.
        /// </summary>
        void SetCurrentOrder(ApiOrderResponse newOrder);

        void SetCurrentOrder(ApiOrder order, ApiOrderViewModel model);

        void SetCurrentWishlist(WishlistViewModel wishlist);

        Task InitShopDataCore();
        ApiShopData ShopData { get; }

        ClientLog ClientLog { get; }

        #region Multilanguage

        Task OnLanguageChanged(int languageId);
        Task Init(int languageId);

        Task InitLanguage(int languageId);

        #endregion Multilanguage
    }
}
