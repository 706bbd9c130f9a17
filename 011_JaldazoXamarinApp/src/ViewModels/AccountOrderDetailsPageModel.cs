/*
 * Page model for a single order. Init takes the order id as an int and loads the order through the
 * data service, and SetViewModel publishes it as Order plus a Rows collection for the view. A
 * radio-row tap opens ReturnReasonPopupPageModel with the order id and a callback. When that popup
 * reports a created return, the callback refetches the order and runs SetViewModel again. Rows are
 * replaced wholesale on the first fill and on iOS, and updated in place by index otherwise.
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
using Jaldazo.XamarinApp.Enums;
using Jaldazo.XamarinApp.Extensions;
using Jaldazo.XamarinApp.Services;
using Jaldazo.XamarinApp.Utils;
using Serilog;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Jaldazo.XamarinApp.ViewModels
{
    public class AccountOrderDetailsPageModel : BasePageModel
    {
        private readonly IApplicationContext _applicationContext;

        public AccountOrderDetailsPageModel(IApplicationContext applicationContext, ILanguageService languageService)
        {
            LanguageService = languageService;
            _applicationContext = applicationContext;
            HeaderTitle = LanguageService.Translations["AccountOrderDetailsModel_Title"];

            RadioRowTappedCommand = new AsyncCommand<OrderDetailsViewModel>(ExecuteRadioRowTapped);
            ShowContactPageCommand = CommandFactory.CreateNavigationCommand<AccountContactPageModel>(this, true, true, null, ETransitionType.Default);
            TrackingLinkCommand = new AsyncCommand(ExecuteTrackingLink);
        }

        public ILanguageService LanguageService { get; }

        #region Properties

        private OrderDetailsViewModel _order;
        public OrderDetailsViewModel Order
        {
            get => _order;
            set => SetProperty(ref _order, value);
        }

        private ObservableCollection<RowBaseViewModel> _rows;
        public ObservableCollection<RowBaseViewModel> Rows
        {
            get => _rows;
            set => SetProperty(ref _rows, value);
        }

        #endregion

        #region Event-Handling

        public override void Init(object initData)
        {
            base.Init(initData);
            // Any initData that is not an int, null included, registers no load, so Order and Rows
            // stay unset.
            if (initData is int idOrder)
            {
                // The id is captured in the lambda, so every reliable reload fetches the same
                // order.
                SetupReliablePageLoad(async () => await LoadUserOrder(idOrder));
            }
        }

        private async Task<bool> LoadUserOrder(int idOrder)
        {
            try
            {
                HeaderTitle = LanguageService.Translations["AccountOrderDetailsModel_Title"];

                using (StartBusyOperation())
                {
                    // The token is tied to the page disappearing, so leaving mid-request lands in
                    // the silent OperationCanceledException branch.
                    var response = await _applicationContext.DataService.GetUserOrder(idOrder, CancellationWhenPageDisappears);
                    SetViewModel(response);
                    return true;
                }
            }
            catch (OperationCanceledException)
            {
                return false;
            }
            catch (Exception exception)
            {
                await SetPageError(exception);
                return false;
            }
        }

        public void SetViewModel(OrderDetailsViewModel vm)
        {
            // The header becomes the second translated title followed by the running number, for
            // example "<Title2> 1042" for running number 1042.
            HeaderTitle = $"{LanguageService.Translations["AccountOrderDetailsModel_Title2"]} {vm.RunningNumber}";
            Order = vm;

            // On the first fill, or when the rows are empty, a fresh collection is built from the
            // order's rows.
            if (_rows == null || !_rows.Any())
            {
                Rows = new ObservableCollection<RowBaseViewModel>(vm.OrderPoOrderRows);
            }
            else
            {
                //ios crashes when you update a collection with updating existing viewmodels, at lease for carousel view  - therefor create a new object
                if (Device.RuntimePlatform == Device.iOS)
                {
                    Rows = new ObservableCollection<RowBaseViewModel>(vm.OrderPoOrderRows);
                }
                else
                {
                    // In-place update by index. Example: with 3 existing rows and 5 new ones,
                    // indexes 0–2 are replaced and 3–4 are appended. With 5 existing rows and 2
                    // new ones, indexes 0–1 are replaced and the loop below removes the remaining
                    // 3.
                    for (int i = 0; i < vm.OrderPoOrderRows.Count; i++)
                    {
                        if (i < _rows.Count)
                        {
                            Rows[i] = vm.OrderPoOrderRows[i];
                        }
                        else
                        {
                            Rows.Add(vm.OrderPoOrderRows[i]);
                        }
                    }

                    // Removing from the end keeps the remaining indexes aligned with the new row
                    // list.
                    while (Rows.Count > vm.OrderPoOrderRows.Count)
                    {
                        Rows.RemoveAt(Rows.Count - 1);
                    }
                }
            }
        }

        #endregion

        #region Commands

        public ICommand RadioRowTappedCommand { get; }

        private async Task<VoidType> ExecuteRadioRowTapped(object item)
        {
            // The callback lets the popup trigger a refresh of this page. It reads _order, so an
            // order must already be loaded when a row is tapped.
            var options = new ReturnReasonPopupPageOptions()
            {
                IdOrder = _order.IdOrder,
                ReturnCreatedSuccessfully = OnReturnCreatedSuccessfully
            };

            await CoreMethods.PushPopupPageModel<ReturnReasonPopupPageModel>(options);
            return VoidType.Instance;
        }

        public ICommand ShowContactPageCommand { get; }

        public ICommand TrackingLinkCommand { get; }

        /// <summary>
        /// Does nothing when no order is loaded or its tracking link is null or empty.
        /// </summary>
        public async Task<VoidType> ExecuteTrackingLink()
        {
            if (Order != null && !string.IsNullOrEmpty(Order.TrackingLink))
            {
                await Browser.OpenAsync(Order.TrackingLink, BrowserLaunchMode.SystemPreferred);
            }

            return VoidType.Instance;
        }

        /// <summary>
        /// async void because it is handed over as a plain Action. Every exception is caught and
        /// dropped, so a failed refresh leaves the previously shown order in place.
        /// </summary>
        private async void OnReturnCreatedSuccessfully()
        {
            try
            {
                using (StartBusyOperation())
                {
                    // Refetches by the current order's id and reuses SetViewModel, so the rows
                    // follow the same replace-or-update rules as the first load.
                    var response = await _applicationContext.DataService.GetUserOrder(_order.IdOrder, CancellationWhenPageDisappears);
                    SetViewModel(response);
                }
            }
            catch (Exception)
            {
            }
        }

        #endregion
    }
}
