/*
 * Page model for the signed-in user's order list. Init registers LoadOrders with
 * SetupReliablePageLoad; LoadOrders fetches the orders through the application context's data
 * service and publishes them as a new observable collection. Two flags, ShowOrdersList and
 * ShowHasNoOrders, are cleared before each fetch and then set to opposite values, so the view
 * shows either the list or an empty-state message. Each order row has two commands: one pushes
 * AccountOrderDetailsPageModel with the order's id, and the other opens the order's tracking link
 * in the system browser.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Jaldazo.Shop.ViewModels;
using Jaldazo.Utils.Base.Services;
using Jaldazo.Utils.Extensions;
using Jaldazo.XamarinApp.Core;
using Jaldazo.XamarinApp.Services;
using Jaldazo.XamarinApp.Utils;
using Serilog;
using Xamarin.Essentials;

namespace Jaldazo.XamarinApp.ViewModels
{
    public class AccountMyOrdersPageModel : BasePageModel
    {
        private readonly IApplicationContext _applicationContext;

        public AccountMyOrdersPageModel(IApplicationContext applicationContext, ILanguageService languageService)
        {
            LanguageService = languageService;
            _applicationContext = applicationContext;
            HeaderTitle = LanguageService.Translations["AccountMyOrdersModel_Title"];

            ShowOrderDetailsCommand = new AsyncCommand<OrdersOverviewViewModel>(ExecuteShowOrderDetails);
            TrackingLinkTappedCommand = new AsyncCommand<OrdersOverviewViewModel>(ExecuteTrackingLinkTapped);
        }

        public ILanguageService LanguageService { get; }

        #region Properties

        /// <summary>
        /// Starts as an empty collection so bindings see a non-null list before the first load
        /// finishes.
        /// </summary>
        private ObservableCollection<OrdersOverviewViewModel> _orders = new ObservableCollection<OrdersOverviewViewModel>();
        public ObservableCollection<OrdersOverviewViewModel> Orders
        {
            get => _orders;
            // Change notification fires only when a different collection instance is assigned.
            // Each load assigns a new one, so the view rebinds once per load.
            private set
            {
                if (_orders != value)
                {
                    _orders = value;
                    RaisePropertyChanged(nameof(Orders));
                }
            }
        }

        private bool _showOrdersList;
        public bool ShowOrdersList
        {
            get => _showOrdersList;
            private set
            {
                if (_showOrdersList != value)
                {
                    _showOrdersList = value;
                    RaisePropertyChanged(nameof(ShowOrdersList));
                }
            }
        }

        private bool _showHasNoOrders;
        public bool ShowHasNoOrders
        {
            get => _showHasNoOrders;
            private set
            {
                if (_showHasNoOrders != value)
                {
                    _showHasNoOrders = value;
                    RaisePropertyChanged(nameof(ShowHasNoOrders));
                }
            }
        }
        #endregion

        #region Event-Handling

        public override void Init(object initData)
        {
            base.Init(initData);
            SetupReliablePageLoad(LoadOrders);
        }

        private async Task<bool> LoadOrders()
        {
            try
            {
                HeaderTitle = LanguageService.Translations["AccountMyOrdersModel_Title"];
                // Both flags are cleared before fetching, so neither the list nor the empty
                // message shows while busy. A load that fails or is cancelled leaves both hidden.
                ShowOrdersList = false;
                ShowHasNoOrders = false;

                // Disposing the busy scope ends the busy state, also when the awaited call throws.
                using (StartBusyOperation())
                {
                    // The token is cancelled when the page disappears, so leaving mid-request ends
                    // up in the OperationCanceledException branch below.
                    var userOrders = await _applicationContext.DataService.GetUserOrders(CancellationWhenPageDisappears);

                    Orders = userOrders.Orders.ToObservableCollection();

                    // Example: zero orders give ShowOrdersList false and ShowHasNoOrders true, and
                    // three orders give the reverse.
                    ShowOrdersList = Orders.Any();
                    ShowHasNoOrders = !(ShowOrdersList);
                    return true;
                }
            }
            catch (OperationCanceledException)
            {
                // Cancellation shows no page error; it only reports false.
                return false;
            }
            catch (Exception exception)
            {
                // Any other failure is shown through SetPageError, and false reports to
                // SetupReliablePageLoad that the load did not succeed.
                await SetPageError(exception);
                return false;
            }
        }

        #endregion

        #region Commands

        public ICommand ShowOrderDetailsCommand { get; }

        private async Task<VoidType> ExecuteShowOrderDetails(OrdersOverviewViewModel order)
        {
            // Only the integer id is passed, which AccountOrderDetailsPageModel.Init recognises as
            // its order id.
            await CoreMethods.PushPageModel<AccountOrderDetailsPageModel>(order.IdOrder);
            return VoidType.Instance;
        }

        public ICommand TrackingLinkTappedCommand { get; }

        /// <summary>
        /// Static because it reads nothing but the tapped order; the link is handed to the browser
        /// as it is.
        /// </summary>
        private static async Task<VoidType> ExecuteTrackingLinkTapped(OrdersOverviewViewModel order)
        {
            await Browser.OpenAsync(order.TrackingLink, BrowserLaunchMode.SystemPreferred);
            return VoidType.Instance;
        }
        #endregion
    }
}
