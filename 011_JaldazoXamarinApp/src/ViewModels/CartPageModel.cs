/*
 * Drives the shopping cart page: it mirrors the current order from the application context into
 * bindable rows, a quantity badge and payment options. It offers commands for checkout, express
 * payment, deleting items, coupons and free samples. The constructor subscribes SetViewModel to
 * order change messages, so every place that calls SetCurrentOrder (for example, deleting an item)
 * refreshes this page through that same path. Init also calls SetViewModel once with the order
 * that already exists, and every appearance of the view clears leftover hints and validation
 * errors.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Jaldazo.BL.DataAccess.Domain;
using Jaldazo.Shop.ViewModels;
using Jaldazo.Utils.Extensions;
using Jaldazo.XamarinApp.Core;
using Jaldazo.XamarinApp.Extensions;
using Jaldazo.XamarinApp.Utils;
using Xamarin.Essentials;
using Jaldazo.XamarinApp.Views;
using AsyncCommand = Jaldazo.XamarinApp.Core.AsyncCommand;
using Rg.Plugins.Popup.Services;
using Rg.Plugins.Popup.Pages;
using Jaldazo.Shop.ViewModels.Api;

namespace Jaldazo.XamarinApp.ViewModels
{
    public class CartPageModel : BasePageModel
    {
        private ApiOrderViewModel _order;
        private SafeObservableCollection<RowBaseViewModel> _rows;
        private SafeObservableCollection<PaymentMethodInfo> _paymentMethods;
        private readonly IApplicationContext _context;
        private string _positionsCount;

        public CartPageModel(IApplicationContext applicationContext)
        {
            _context = applicationContext;
            HeaderTitle = App.LanguageService.Translations["CartModel_Title"];
            // Loaded here so the payment availability properties have a collection to query before
            // the first order update arrives.
            PaymentMethods = _context.ShopData.ApiShopConfiguration.AvailablePayments.ToSafeObservableCollection();
            GotoCheckoutCommand = new AsyncCommand(ExecuteGotoCheckout);
            ProductMoreInfoTappedCommand = new AsyncCommand<object>(ExecuteProductMoreInfoTapped);
            DeleteItemCommand = new AsyncCommand<object>(ExecuteDeleteItem);
            RemoveFreeSamplesTappedCommand = CommandFactory.CreateRemoveFreeSamplesCommand(this, true);
            AddCouponTappedCommand = CommandFactory.CreateAddCouponCommand(this, _context, true);
            RemoveCouponTappedCommand = CommandFactory.CreateRemoveCouponCommand(this, _context, true);
            PayWithPaypalCommand = new AsyncCommand(ExecutePayWithPaypal);
            PayWithAmazonPayCommand = new AsyncCommand(ExecutePayWithAmazon);
            RightImageTappedCommand = new AsyncCommand<object>(RightImageTapped);

            // The delegate returned by the subscription is kept in a field for the lifetime of the
            // page model.
            _setViewModel = JaldazoMessaging.SubscribeToOrderChanged(this, SetViewModel);
        }

        public ApiOrderViewModel Order
        {
            get => _order;
            set => SetProperty(ref _order, value, nameof(Order));
        }

        public SafeObservableCollection<RowBaseViewModel> Rows
        {
            get => _rows;
            set => SetProperty(ref _rows, value, nameof(Rows));
        }

        public SafeObservableCollection<PaymentMethodInfo> PaymentMethods
        {
            get => _paymentMethods;
            set => SetProperty(ref _paymentMethods, value, nameof(PaymentMethods));
        }

        public string PositionsCount
        {
            get => _positionsCount;
            set => SetProperty(ref _positionsCount, value, nameof(PositionsCount));
        }

        /// <summary>
        /// Requires a logged-in user and an order that contains a premium subscription.
        /// </summary>
        public bool IsPremium => _context.CurrentUser != null && _context.CurrentOrder.ContainsPremiumSubscription;

        /// <summary>
        /// Null-safe: a missing order or a missing position list counts as an empty cart.
        /// </summary>
        public bool HasItems => _context.CurrentOrder?.OrderPositions?.Any() == true;

        public bool IsPaypalCheckoutAvailable => PaymentMethods.Any(x => x.PaymentMethod == AvailablePayments.PaypalPlus && x.IsPaymentAllowed);

        public bool IsAmazonPayCheckoutAvailable => PaymentMethods.Any(x => x.PaymentMethod == AvailablePayments.AmazonPay && x.IsPaymentAllowed);

        /// <summary>
        /// Builds a new filtered collection on every read, so it only reflects changes when
        /// SetViewModel raises its change notification.
        /// </summary>
        public SafeObservableCollection<PaymentMethodInfo> PaymentMethodsForCloud => PaymentMethods.Where(x => x.ShowInPaymentCloudControl).ToSafeObservableCollection();

        public bool ShowPaymentMethodDivider => IsAmazonPayCheckoutAvailable || IsPaypalCheckoutAvailable;

        public string PendingCouponCode => _context.CurrentOrder?.PendingCouponCode;

        public ICommand RightImageTappedCommand { get; set; }
        private async Task<VoidType> RightImageTapped(object item)
        {
            var row = item as DefaultRowViewModel;
            // Only rows of type DefaultRowViewModel with the UrlShare action open the system share
            // sheet; any other item is ignored.
            if (row != null && row.ActionType == ActionType.UrlShare)
            {
                await Share.RequestAsync(row.ActionTypeParameter);
            }

            return VoidType.Instance;
        }

        public override void Init(object initData)
        {
            base.Init(initData);

            SetViewModel(_context.CurrentOrderViewModel);
            SetupReliablePageLoad(InitData);
        }

        private async Task<bool> InitData()
        {
            HeaderTitle = LanguageService.Translations["CartModel_Title"];

            return true;
        }

        private readonly Action<ApiOrderViewModel> _setViewModel;
        private void SetViewModel(ApiOrderViewModel vm)
        {
            // Change notifications that carry no order are ignored, and the page keeps showing the
            // last order.
            if (vm == null)
            {
                return;
            }

            // The badge shows the total quantity, not the number of positions. For example,
            // positions with amounts 2 and 3 give "5", and a sum of 0 gives null.
            var quantitySum = _context.CurrentOrder?.OrderPositions?.Sum(x => x.Amount) ?? 0;
            Order = vm;
            PositionsCount = quantitySum > 0 ? quantitySum.ToString() : null;
            // A null row list becomes an empty collection, so the bound list never receives null.
            Rows = new SafeObservableCollection<RowBaseViewModel>(vm.OrderPoOrderRows ?? new System.Collections.Generic.List<RowBaseViewModel>());
            // Reloaded on every order change so payment availability follows the latest shop
            // configuration.
            PaymentMethods = _context.ShopData.ApiShopConfiguration.AvailablePayments.ToSafeObservableCollection();

            FixLayoutBug();

            // These are computed properties that do not notify on their own, so their change is
            // raised here after the backing data has been replaced.
            RaisePropertyChanged(nameof(HasItems));
            RaisePropertyChanged(nameof(PaymentMethodsForCloud));
        }

        protected override void ViewIsAppearing(object sender, EventArgs e)
        {
            base.ViewIsAppearing(sender, e);

            ResetAllErrorsOnPage();
        }

        private void ResetAllErrorsOnPage()
        {
            SetPageHints(null);
            ClearValidationErrors();

            // Coupon inputs that ended in failure (false) are reset to null, which clears the
            // failed state while keeping rows marked successful (true).
            Order?.OrderPoOrderRows?
                .OfType<ApiCouponInputRowViewModel>()
                .ForEach(r =>
                {
                    if (r.CodeSuccessfullyAdded == false)
                        r.CodeSuccessfullyAdded = null;
                });
        }

        private void FixLayoutBug()
        {
            // Runs only when the shop configuration turns the flag on. The page call is dispatched
            // to the main thread because it works on the view.
            if (_context.ShopData?.ApiShopConfiguration?.FixCartLayoutBug == true)
            {
                CurrentPage.Dispatcher.BeginInvokeOnMainThread(() => ((CartPage)CurrentPage).FixLayoutBug());
            }
        }

        public AsyncCommand GotoCheckoutCommand { get; }
        private async Task<VoidType> ExecuteGotoCheckout()
        {
            // Guests are sent to login or registration, and this page model is passed along as
            // init data.
            if (_context.CurrentUser != null)
            {
                await CoreMethods.PushPageModel<CheckoutPageModel>();
            }
            else
            {
                await CoreMethods.PushPageModel<LoginAndRegisterPageModel>(this);
            }

            return VoidType.Instance;
        }

        public ICommand PayWithAmazonPayCommand { get; set; }
        private async Task<VoidType> ExecutePayWithAmazon()
        {
            try
            {
                // Amazon Pay started from the cart is always marked as an express checkout.
                await CoreMethods.PushPageModel<CheckoutAmazonPayPageModel>(new CheckoutPageModelOptions
                {
                    IsExpressCheckout = true
                });
            }
            catch (Exception ex)
            {
                SetPageError(ex);
            }

            return VoidType.Instance;
        }

        public ICommand PayWithPaypalCommand { get; }
        private async Task<VoidType> ExecutePayWithPaypal()
        {
            try
            {
                await CoreMethods.PushPageModel<CheckoutPaypalExpressPageModel>();
            }
            catch (Exception ex)
            {
                SetPageError(ex);
            }

            return VoidType.Instance;
        }

        public ICommand ProductMoreInfoTappedCommand { get; set; }
        private static async Task<VoidType> ExecuteProductMoreInfoTapped(object item)
        {
            // The item must be an ApiOrderPositionRowViewModel; any other type makes the cast
            // throw.
            await PopupNavigation.Instance.PushAsync(new ProductCardMoreInfoPopup((ApiOrderPositionRowViewModel)item));

            return VoidType.Instance;
        }

        public ICommand DeleteItemCommand { get; set; }
        private async Task<VoidType> ExecuteDeleteItem(object item)
        {
            try
            {
                var row = (ApiOrderPositionRowViewModel)item;

                // Remove product with amount = 0
                var result = await _context.DataService.OrderAddVariation(_context.CurrentOrder, row.IdVariation, 0);
                _context.SetCurrentOrder(result);
            }
            catch (Exception e)
            {
                await SetPageError(e);
                return VoidType.Instance;
            }

            return VoidType.Instance;
        }

        public ICommand RemoveFreeSamplesTappedCommand { get; set; }

        public ICommand AddCouponTappedCommand { get; }

        public ICommand RemoveCouponTappedCommand { get; }
    }
}
