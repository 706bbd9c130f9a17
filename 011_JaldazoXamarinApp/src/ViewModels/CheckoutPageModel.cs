/*
 * Drives the checkout screen: it turns the current order from the application context into
 * bindable address, shipping-provider, payment-method and row properties, and routes the buy
 * action to a payment-specific page or places the order directly. `Init` and the order-changed
 * message both feed `SetOrderViewModel`, which also re-runs local validation to drop hints the
 * user has already fixed. Express checkout makes the page read-only: `IsEditable` turns false, the
 * "must set" flags stay false and every command built with `CanExecuteCommandIfEditable` is
 * disabled. Addresses are reloaded on every appearance, and `ExecuteSetShippingAddress` and
 * `ExecuteSetBillingAddress` read that list to choose between the address list page and the
 * add-address page.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Jaldazo.BL.DataAccess.Domain;
using Jaldazo.Shop.ViewModels;
using Jaldazo.Shop.ViewModels.Api;
using Jaldazo.Utils.Extensions;
using Xamarin.Forms;
using Jaldazo.Utils.Enums;
using Jaldazo.XamarinApp.Core;
using Jaldazo.XamarinApp.Core.Validation;
using Jaldazo.XamarinApp.Enums;
using Jaldazo.XamarinApp.Services;
using Jaldazo.XamarinApp.Utils;
using FreshMvvm;

namespace Jaldazo.XamarinApp.ViewModels
{
    public class CheckoutPageModel : BasePageModel
    {
        private ApiOrderViewModel _order;
        private ObservableCollection<RowBaseViewModel> _rows;
        /// <summary>
        /// The three "must set" flags start true and are recomputed by `SetOrderViewModel`, which
        /// forces them to false whenever the page is not editable.
        /// </summary>
        private bool _mustSetShippingAddress = true;
        private bool _mustSetBillingAddress = true;
        private bool _mustSetShippingShippingProvider = true;
        private readonly IApplicationContext _applicationContext;
        private readonly IArchitectureSpecific _architectureSpecific;
        private readonly ApiPlaceOrderDataValidator _validator;
        private ShippingProviderViewModel _selectedShippingProvider;
        private PaymentMethodGroup _selectedPaymentMethod;
        private string _shippingAddress;
        private string _billingAddress;
        /// <summary>
        /// Filled by `LoadAddresses` on each appearance and null until the first load finishes;
        /// while null, both address commands open the add-address page.
        /// </summary>
        private List<AddressBaseViewModel> _addresses;
        private string _positionsCount;
        /// <summary>
        /// Field keys of the validation hints currently on screen, each mapped to its toast view
        /// models; null means no hints are tracked, and
        /// `RemoveValidationErrorsThatHaveBeenClearedByUserActions` then does nothing.
        /// </summary>
        private Dictionary<string, ApiToastViewModel[]> _validationHints;

        private bool _isExpressCheckout;
        private Action<ApiOrderViewModel> _setOrderViewModel;
        private Action<ApiOrder> _onOrderPlaced;
        private Action<ApiUser> _onUserChanged;

        public CheckoutPageModel(IApplicationContext applicationContext, ApiPlaceOrderDataValidator validator)
        {
            _applicationContext = applicationContext;
            _architectureSpecific = FreshIOC.Container.Resolve<IArchitectureSpecific>();
            _validator = validator;
            HeaderTitle = App.LanguageService.Translations["CheckoutModel_Title"];

            // Every editing command shares `CanExecuteCommandIfEditable`, so they are all disabled
            // during express checkout; `BackToBasketCommand` and `BuyCommand` are built without
            // that predicate.
            SetShippingAddressCommand = new AsyncCommand(ExecuteSetShippingAddress, CanExecuteCommandIfEditable);
            SetBillingAddressCommand = new AsyncCommand(ExecuteSetBillingAddress, CanExecuteCommandIfEditable);
            AddShippingProviderCommand = CommandFactory.CreatePopupNavigationCommand<ChooseShippingProviderPopupPageModel>(this, true, this, CanExecuteCommandIfEditable);
            AddGiftcardCommand = CommandFactory.CreateNavigationCommand<AddGiftCardPageModel>(this, true, transitionType: ETransitionType.Default, canExecute: CanExecuteCommandIfEditable);
            AddPaymentMethodCommand = new AsyncCommand(ExecuteAddPaymentMethod, CanExecuteCommandIfEditable);
            BackToBasketCommand = CommandFactory.CreatePopPageCommand(this);
            
            EditMyAddressesCommand = CommandFactory.CreateNavigationCommand<CheckoutMyAddressesPageModel>(this, true, transitionType: ETransitionType.Default, canExecute: CanExecuteCommandIfEditable);
            EditSelectedShippingProviderCommand =
                CommandFactory.CreatePopupNavigationCommand<ChooseShippingProviderPopupPageModel>(this, canExecute:CanExecuteCommandIfEditable);

            RemoveFreeSamplesTappedCommand = CommandFactory.CreateRemoveFreeSamplesCommand(this, true, CanExecuteCommandIfEditable);
            AddCouponTappedCommand = CommandFactory.CreateAddCouponCommand(this, applicationContext, false, CanExecuteCommandIfEditable);
            RemoveCouponTappedCommand = CommandFactory.CreateRemoveCouponCommand(this, applicationContext, false, CanExecuteCommandIfEditable);

            BuyCommand = new AsyncCommand(ExecuteBuy);
            // The delegates returned by the subscriptions are kept in fields for the lifetime of
            // this page model.
            _setOrderViewModel = JaldazoMessaging.SubscribeToOrderChanged(this, SetOrderViewModel);
            _onOrderPlaced = JaldazoMessaging.SubscribeToOrderPlaced(this, OnOrderPlaced);
            _onUserChanged = JaldazoMessaging.SubscribeToUserChanged(this, OnUserChanged);
        }

        public override void Init(object initData)
        {
            base.Init(initData);
            // The options are optional; without them the page stays in editable mode.
            if (initData is CheckoutPageModelOptions options)
            {
                IsExpressCheckout = options.IsExpressCheckout;
            }

            // `IsExpressCheckout` is set before this call so the "must set" flags are computed
            // with the right editability.
            SetOrderViewModel(_applicationContext.CurrentOrderViewModel);
        }

        public string PositionsCount
        {
            get => _positionsCount;
            set => SetProperty(ref _positionsCount, value);
        }

        public bool IsEditable => !IsExpressCheckout;

        public bool IsExpressCheckout
        {
            get => _isExpressCheckout;
            private set
            {
                // `SetProperty` reports whether the value changed; only then are the commands
                // re-queried, because each can-execute result depends on `IsEditable`.
                if (SetProperty(ref _isExpressCheckout, value))
                {
                    RefreshAllCommands();

                    RaisePropertyChanged(nameof(IsEditable));
                }
            }
        }

        /// <summary>
        /// A null view model is ignored, so the page keeps showing the previous order instead of
        /// blanking out.
        /// </summary>
        private void SetOrderViewModel(ApiOrderViewModel vm)
        {
            if (vm == null)
            {
                return;
            }

            Order = vm;
            // `positionsInOrder` counts position entries, which decides whether rows are shown.
            // `totalAmountInOrder` sums the quantities, which is the number displayed.
            int positionsInOrder = _applicationContext.CurrentOrder?.OrderPositions?.Count ?? 0;
            int? totalAmountInOrder = _applicationContext.CurrentOrder?.OrderPositions?.Sum(x => x.Amount);
            // A null sum compares as false, so the badge is hidden both for a missing order and
            // for a zero total; amounts 2 and 3 give the text "5".
            PositionsCount = totalAmountInOrder > 0 ? totalAmountInOrder.ToString() : null;

            ShippingAddress = vm.ShippingAddress?.CompactFormat;
            // When the billing address is the very same object as the shipping address, a
            // translated label is shown instead of repeating the address text.
            BillingAddress = vm.BillingAddress != null && ReferenceEquals(vm.BillingAddress, vm.ShippingAddress)
                ? App.LanguageService.Translations["CheckoutModel_SetOrderViewModel_BillingAddress"]
                : vm.BillingAddress?.CompactFormat;

            // A missing address is flagged only in editable mode; express checkout never asks the
            // user to set anything.
            MustSetShippingAddress = vm.ShippingAddress == null && IsEditable;
            MustSetBillingAddress = vm.BillingAddress == null && IsEditable;

            SelectedShippingProvider = vm.SelectedShippingProvider;
            MustSetShippingShippingProvider = SelectedShippingProvider == null && IsEditable;

            // The payment group is looked up from the current order's payment method, which may be
            // null when no order exists.
            SelectedPaymentMethod = _applicationContext.ShopData.ApiShopConfiguration.GetPaymentGroup(_applicationContext.CurrentOrder?.PaymentMethod);

            var hasPositions = positionsInOrder != 0;
            if (!hasPositions)
            {
                Rows?.Clear();
            }
            else
            {
                var newRows = vm.OrderPoOrderRows.Where(x => x.ShowInCheckout).ToList();

                // Three cases: an empty or missing collection is replaced outright; on iOS it is
                // also replaced as a whole; otherwise the existing collection is updated in place,
                // so bound views receive item replace, add and remove notifications rather than a
                // new collection.
                if (_rows == null || !_rows.Any())
                {
                    Rows = new ObservableCollection<RowBaseViewModel>(newRows);
                }
                else if (Device.RuntimePlatform == Device.iOS)
                {
                    Rows = new ObservableCollection<RowBaseViewModel>(newRows);
                }
                else
                {
                    // In-place sync by index: with 5 old rows and 3 new ones, indexes 0 to 2 are
                    // replaced and the while loop below removes the last two; with 2 old and 4
                    // new, two are replaced and two are appended.
                    for (var idxRow = 0; idxRow < newRows.Count; idxRow++)
                    {
                        if (idxRow < _rows.Count)
                        {
                            Rows[idxRow] = newRows[idxRow];
                        }
                        else
                        {
                            Rows.Add(newRows[idxRow]);
                        }
                    }

                    while (Rows.Count > newRows.Count)
                    {
                        Rows.RemoveAt(Rows.Count - 1);
                    }
                }
            }

            // Runs after the properties are updated so validation sees the order as it is now.
            RemoveValidationErrorsThatHaveBeenClearedByUserActions();
        }

        /// <summary>
        /// Placing an order and a change of user both discard all field errors that are still
        /// shown.
        /// </summary>
        private void OnOrderPlaced(ApiOrder apiOrder)
        {
            ClearValidationErrors();
        }

        private void OnUserChanged(ApiUser apiUser)
        {
            ClearValidationErrors();
        }

        #region properties

        public ApiOrderViewModel Order
        {
            get => _order;
            set => SetProperty(ref _order, value);
        }

        public bool MustSetShippingAddress
        {
            get => _mustSetShippingAddress;
            private set
            {
                if (_mustSetShippingAddress != value)
                {
                    _mustSetShippingAddress = value;
                    RaisePropertyChanged();
                }
            }
        }

        public bool MustSetBillingAddress
        {
            get => _mustSetBillingAddress;
            private set
            {
                if (_mustSetBillingAddress != value)
                {
                    _mustSetBillingAddress = value;
                    RaisePropertyChanged();
                }
            }
        }

        public bool MustSetShippingShippingProvider
        {
            get => _mustSetShippingShippingProvider;
            private set
            {
                if (_mustSetShippingShippingProvider != value)
                {
                    _mustSetShippingShippingProvider = value;
                    RaisePropertyChanged();
                }
            }
        }

        public ObservableCollection<RowBaseViewModel> Rows
        {
            get => _rows;
            set => SetProperty(ref _rows, value);
        }

        public string ShippingAddress
        {
            get => _shippingAddress;
            private set
            {
                if (_shippingAddress != value)
                {
                    _shippingAddress = value;
                    RaisePropertyChanged();
                }
            }
        }

        public string BillingAddress
        {
            get => _billingAddress;
            private set
            {
                if (_billingAddress != value)
                {
                    _billingAddress = value;
                    RaisePropertyChanged();
                }
            }
        }

        public ShippingProviderViewModel SelectedShippingProvider
        {
            get => _selectedShippingProvider;
            private set
            {
                if (_selectedShippingProvider != value)
                {
                    _selectedShippingProvider = value;
                    RaisePropertyChanged();
                }
            }
        }

        public PaymentMethodGroup SelectedPaymentMethod
        {
            get => _selectedPaymentMethod;
            private set
            {
                if (_selectedPaymentMethod != value)
                {
                    _selectedPaymentMethod = value;
                    RaisePropertyChanged();
                    // `SetBuyButtonText` is computed from this field and has no setter of its own,
                    // so its change is raised here.
                    RaisePropertyChanged(nameof(SetBuyButtonText));
                }
            }
        }

        /// <summary>
        /// Only the first payment method of the selected group decides the text. Listed methods get
        /// the payment-method caption; any other method, an empty list or no group falls back to
        /// the default caption.
        /// </summary>
        public string SetBuyButtonText
        {
            get
            {
                if (_selectedPaymentMethod != null &&
                    _selectedPaymentMethod.PaymentMethods != null &&
                    _selectedPaymentMethod.PaymentMethods.Count > 0)
                {
                    switch (_selectedPaymentMethod.PaymentMethods[0])
                    {
                        case AvailablePayments.PayPal:
                        case AvailablePayments.JaldazoGift:
                        case AvailablePayments.Bankeinzug:
                        case AvailablePayments.Creditcard:
                        case AvailablePayments.CreditcardBarzahlen:
                        case AvailablePayments.CreditcardUid:
                        case AvailablePayments.Sofort:
                        case AvailablePayments.VorUeber:
                        case AvailablePayments.VorUeberCalc:
                        case AvailablePayments.KskUeber:
                        case AvailablePayments.AmazonPaymentMethodName:
                        case AvailablePayments.CreditcardAdyen:
                        case AvailablePayments.GooglePay:
                        case AvailablePayments.ApplePay:
                            return App.LanguageService.Translations["CheckoutModel_SetBuyButton_PaymentMethod"];
                    }
                }

                return LanguageService.Translations["CheckoutModel_SetBuyButton"];
            }
        }

        #endregion

        #region shipping address

        /// <summary>
        /// Any stored address counts for shipping, while billing needs at least one address whose
        /// type passes `CanBeBillingAddress`.
        /// </summary>
        private bool HasPossibleShippingAddresses => _addresses != null && _addresses.Any();

        private bool HasPossibleBillingAddresses =>
            _addresses != null && _addresses.Any(addr => addr.Type.CanBeBillingAddress());

        public string PendingCouponCode => _applicationContext.CurrentOrder?.PendingCouponCode;

        public AsyncCommand SetShippingAddressCommand { get; }

        /// <summary>
        /// With at least one loaded address the user picks from the list page; otherwise the
        /// add-address page opens with the shipping flag set.
        /// </summary>
        private async Task<VoidType> ExecuteSetShippingAddress()
        {
            if (HasPossibleShippingAddresses)
            {
                await CoreMethods.PushPageModel<CheckoutMyAddressesPageModel>(modal: true);
            }
            else
            {
                var o = new AddAddressPageModelOptions { AddShippingAddress = true };
                await CoreMethods.PushPageModel<AddAddressPageModel>(o, modal: true);
            }

            return VoidType.Instance;
        }
        #endregion

        #region billing address

        public AsyncCommand SetBillingAddressCommand { get; }

        /// <summary>
        /// Same routing as the shipping command, but the list is only offered when an address type
        /// can serve as billing; otherwise the add-address page opens for a billing address.
        /// </summary>
        private async Task<VoidType> ExecuteSetBillingAddress()
        {
            if (HasPossibleBillingAddresses)
            {
                await CoreMethods.PushPageModel<CheckoutMyAddressesPageModel>(modal: true);
            }
            else
            {
                var o = new AddAddressPageModelOptions { AddShippingAddress = false };
                await CoreMethods.PushPageModel<AddAddressPageModel>(o, modal: true);
            }

            return VoidType.Instance;
        }
        #endregion

        #region payment method

        private async Task<VoidType> ExecuteAddPaymentMethod()
        {
            // A payment method can only be chosen once the current order has a shipping address
            // id; otherwise the user sees a hint alert and no page is pushed.
            if (_applicationContext.CurrentOrder?.IdShippingUserAddress == null)
            {
                await Application.Current.MainPage.DisplayAlert(
                    App.LanguageService.Translations["Hint"],
                    App.LanguageService.Translations["SelectShippingAddress"],
                       "OK");
            }
            else
            {
                await CoreMethods.PushPageModel<ChoosePaymentMethodPageModel>(this, true, true);
            }

            return VoidType.Instance;
        }

        public AsyncCommand<object> AddShippingProviderCommand { get; }

        public AsyncCommand<object> AddGiftcardCommand { get; }

        public AsyncCommand AddPaymentMethodCommand { get; }

        public AsyncCommand<object> BackToBasketCommand { get; }
        #endregion

        #region my addresses

        public AsyncCommand<object> EditMyAddressesCommand { get; }
        #endregion

        public AsyncCommand AgbTappedCommand { get; }
        public AsyncCommand DatenschutzTappedCommand { get; }

        public AsyncCommand CookiesTappedCommand { get; }

        public AsyncCommand AdvertisementTappedCommand { get; }

        public AsyncCommand<object> EditSelectedShippingProviderCommand { get; }

        #region buy button

        public AsyncCommand BuyCommand { get; }

        /// <summary>
        /// Buy sequence: build the placement data from the context, validate it locally (this
        /// throws on failure), validate it on the server, store the server's answer as the current
        /// order, then branch on that refreshed order's payment method.
        /// </summary>
        private async Task<VoidType> ExecuteBuy()
        {
            try
            {
                var placement = BasePaymentPageModel.CreateApiPlaceOrderData(_applicationContext);

                _validator.FluentValidateAndThrow(placement);

                var orderValidationResponse = await _applicationContext.DataService.ValidateOrderBeforeBuy(placement);
                // The switch below reads the payment method from the order returned by the server,
                // not from the placement that was built before it.
                _applicationContext.SetCurrentOrder(orderValidationResponse);

                switch (_applicationContext.CurrentOrder.PaymentMethod)
                {
                    case AvailablePayments.KskUeber:
                        await CoreMethods.PushPageModel<CheckoutKlarnaInvoicePageModel>(modal: true);
                        break;

                    case AvailablePayments.Sofort:
                        await CoreMethods.PushPageModel<CheckoutSofortueberweisungPageModel>(modal: true);
                        break;

                    case AvailablePayments.PayPal:
                        // Only in express checkout is this method placed directly from here;
                        // otherwise its own checkout page takes over.
                        if (IsExpressCheckout)
                        {
                            await PlaceOrder(placement);
                        }
                        else
                        {
                            await CoreMethods.PushPageModel<CheckoutPaypalPageModel>(modal: true);
                        }
                        break;

                    case AvailablePayments.Creditcard:
                    case AvailablePayments.CreditcardAdyen:
                    case AvailablePayments.CreditcardUid:
                    case AvailablePayments.CreditcardBarzahlen:
                    case AvailablePayments.VorUeber:
                    case AvailablePayments.VorUeberCalc:
                        await CoreMethods.PushPageModel<CheckoutCreditcardPageModel>(modal: true);
                        break;

                    case AvailablePayments.VorUeberShopWallet:
                    case AvailablePayments.VorUeberShopWalletCalc:
                        // For the wallet methods the payment data is set first, so the placement
                        // is rebuilt afterwards to include it before the order is placed.
                        await _applicationContext.SetNewPaymentData(_applicationContext.CurrentOrder.PaymentMethod);
                        placement = BasePaymentPageModel.CreateApiPlaceOrderData(_applicationContext);
                        await PlaceOrder(placement);
                        break;

                    case AvailablePayments.AmazonPaymentMethodName:
                        CheckoutPageModelOptions options = new CheckoutPageModelOptions()
                        {
                            IsExpressCheckout = IsExpressCheckout
                        };
                        if (IsExpressCheckout)
                        {
                            // In express checkout this page is closed before the place page is
                            // pushed; in normal checkout the pay page opens on top of it.
                            await OnPageClose();
                            await CoreMethods.PushPageModel<PlaceAmazonPayPageModel>(options, modal: true);
                        }
                        else
                        {
                            await CoreMethods.PushPageModel<CheckoutAmazonPayPageModel>(options, modal: true);
                        }
                        break;

                    default:
                        // An unhandled payment method, including none at all, shows a page error
                        // and places nothing.
                        SetPageError(App.LanguageService.Translations["CheckoutModel_ExecuteBuy_Error"]);
                        break;
                }
            
            }
            catch (ApiException apiEx)
            {
                // Server or validation failures with field details populate the per-field hints as
                // well as the page error; any other exception only sets the page error.
                SetValidationErrors(apiEx);
                SetPageError(apiEx);
            }
            catch (Exception ex)
            {
                SetPageError(ex);
            }

            return VoidType.Instance;
        }

        /// <summary>
        /// Places the order, reports the amount to pay from the placement to revenue tracking, then
        /// shows the thank-you page with the server response. An exception from any step propagates
        /// to `ExecuteBuy`.
        /// </summary>
        private async Task<VoidType> PlaceOrder(ApiPlaceOrderData placement)
        {
            var placeOrderResponse = await _applicationContext.DataService.PlaceOrder(placement);
            await _architectureSpecific.TrackAdjustRevenueEvent(placement.Order.ToPay);
            await CoreMethods.PushPageModel<CheckoutThankyouPageModel>(placeOrderResponse, modal: true);

            return VoidType.Instance;
        }

        #endregion

        #region delete actions

        public AsyncCommand<bool> RemoveFreeSamplesTappedCommand { get; set; }

        public AsyncCommand<ApiCouponInputRowViewModel> AddCouponTappedCommand { get; }

        public AsyncCommand<ApiCouponInputRowViewModel> RemoveCouponTappedCommand { get; }
        #endregion

        /// <summary>
        /// The command parameter is ignored; every guarded command is enabled exactly when the page
        /// is editable.
        /// </summary>
        private bool CanExecuteCommandIfEditable<T>(T _) => IsEditable;

        private void RefreshAllCommands()
        {
            SetShippingAddressCommand?.RaiseCanExecuteChanged();
            SetBillingAddressCommand?.RaiseCanExecuteChanged();
            AddShippingProviderCommand?.RaiseCanExecuteChanged();
            AddGiftcardCommand?.RaiseCanExecuteChanged();
            AddPaymentMethodCommand?.RaiseCanExecuteChanged();
            BackToBasketCommand?.RaiseCanExecuteChanged();
            EditMyAddressesCommand?.RaiseCanExecuteChanged();
            EditSelectedShippingProviderCommand?.RaiseCanExecuteChanged();
            RemoveFreeSamplesTappedCommand?.RaiseCanExecuteChanged();
            AddCouponTappedCommand?.RaiseCanExecuteChanged();
            RemoveCouponTappedCommand?.RaiseCanExecuteChanged();
            AgbTappedCommand?.RaiseCanExecuteChanged();
            DatenschutzTappedCommand?.RaiseCanExecuteChanged();
            CookiesTappedCommand?.RaiseCanExecuteChanged();
            AdvertisementTappedCommand?.RaiseCanExecuteChanged();
            BuyCommand?.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Each time the page appears, earlier errors are cleared and the address list is reloaded,
        /// so the address commands act on fresh data.
        /// </summary>
        protected override async void ViewIsAppearing(object sender, EventArgs e)
        {
            base.ViewIsAppearing(sender, e);

            ResetAllErrorsOnPage();

            await LoadAddresses();
        }

        private void ResetAllErrorsOnPage()
        {
            SetPageHints(null);
            ClearValidationErrors();

            // Coupon rows marked as failed (false) are reset to the neutral null state, while rows
            // marked successful stay as they are.
            Order?.OrderPoOrderRows?.OfType<ApiCouponInputRowViewModel>().ForEach(r =>
            {
                if (r.CodeSuccessfullyAdded == false)
                {
                    r.CodeSuccessfullyAdded = null;
                }
            });
        }

        private async Task<VoidType> LoadAddresses()
        {
            try
            {
                // In express checkout without a signed-in user no request is made and an empty
                // list is used, which sends both address commands to the add-address page.
                if (IsEditable || _applicationContext.CurrentUser != null)
                {
                    // The request is tied to the page's lifetime; cancellation when the page
                    // disappears is swallowed, leaving `_addresses` at its previous value.
                    _addresses = await _applicationContext.DataService.GetAllAddresses(CancellationWhenPageDisappears);
                }
                else
                {
                    _addresses = new List<AddressBaseViewModel>();
                }
            }
            catch (OperationCanceledException)
            {
                // ignore
            }
            catch (Exception ex)
            {
                await SetPageError(ex);
            }

            return VoidType.Instance;
        }

        /// <summary>
        /// Re-runs local validation on the current data but keeps only errors for fields that
        /// already showed a hint, so fixed fields lose their hint and no new hints appear
        /// unprompted. With earlier hints for A and B and current errors for B and C, only B
        /// remains.
        /// </summary>
        private void RemoveValidationErrorsThatHaveBeenClearedByUserActions()
        {
            if (_validationHints == null)
            {
                return;
            }

            var currentPlacement = BasePaymentPageModel.CreateApiPlaceOrderData(_applicationContext);
            // A null validation result is treated as no errors, which removes every tracked hint.
            var currentValidationResults = _validator.FluentValidate(currentPlacement) ?? new Dictionary<string, string[]>();
            var validationResultsWithXamlKeys = ValidationHelpers.FixValidationKeysForXaml(currentValidationResults);

            var newValidationHints = validationResultsWithXamlKeys
                .Where(kvp => _validationHints.ContainsKey(kvp.Key))
                .ToDictionary(kvp => kvp.Key, kvp => kvp.Value);

            // The remaining hints are wrapped in an exception object so they take the same
            // `SetValidationErrors` path as server errors.
            var response = new ApiException
            {
                Details = new ApiError
                {
                    FieldErrors = newValidationHints
                }
            };
            SetValidationErrors(response);
        }

        /// <summary>
        /// After the base call fills `FieldErrors`, each message becomes a light error toast stored
        /// per field, and all toasts together become the page hints; null field errors clear both.
        /// </summary>
        protected override void SetValidationErrors(ApiException err)
        {
            base.SetValidationErrors(err);
            if (FieldErrors == null)
            {
                _validationHints = null;
                SetPageHints(null);
                return;
            }

            _validationHints = FieldErrors.ToDictionary(kvp => kvp.Key,
                kvp => kvp.Value.Select(error => ApiToastViewModel.LightError(error)).ToArray());

            var hints = _validationHints.Values.SelectMany(hint => hint);
            SetPageHints(hints);
        }
    }
}
