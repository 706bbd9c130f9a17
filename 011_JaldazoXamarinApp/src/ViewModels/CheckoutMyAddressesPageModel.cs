/*
 * Shows the user's saved addresses during checkout and keeps the default billing and shipping
 * choices in step with the server. Addresses load each time the view appears, and the last
 * defaults the server accepted are remembered as the fallback. A collection observer reports
 * property changes on individual items to AddressesObserver_ItemChanged, which clears the flag on
 * every other address and then sends the new pair of defaults to the data service. If that call
 * fails, every address's flags are reset to the remembered defaults.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Jaldazo.Shop.ViewModels;
using Jaldazo.Utils.Extensions;
using Jaldazo.Utils.Helpers;
using Jaldazo.XamarinApp.Core;
using Jaldazo.XamarinApp.Enums;
using Jaldazo.XamarinApp.Utils;
using Jaldazo.XamarinApp.Views;
using FreshMvvm;
using FreshTinyIoC;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;

namespace Jaldazo.XamarinApp.ViewModels
{
    public class CheckoutMyAddressesPageModel : BasePageModel
    {
        /// <summary>
        /// Supplies the data service, the current order and shop data reloading, and is passed on
        /// to the more-actions popup.
        /// </summary>
        private readonly IApplicationContext _applicationContext;
        /// <summary>
        /// Watches the items of the list currently bound as Addresses and raises ItemChanged with
        /// the changed item as sender, so it must be re-pointed whenever Addresses is replaced.
        /// </summary>
        private readonly CollectionObserver<AddressBaseViewModel> _addressesObserver;
        private ObservableCollection<AddressBaseViewModel> _addresses = new ObservableCollection<AddressBaseViewModel>();

        public CheckoutMyAddressesPageModel(IApplicationContext applicationContext)
        {
            _applicationContext = applicationContext;
            _addressesObserver = new CollectionObserver<AddressBaseViewModel>(_addresses);

            HeaderTitle = App.LanguageService.Translations["CheckoutMyAddressesModel_Title"];

            AddNewAddressCommand = CommandFactory.CreateNavigationCommand<AddAddressPageModel>(this);

            MoreActionsCommand = new AsyncCommand<AddressBaseViewModel>(ExecuteMoreActions);

            _addressesObserver.ItemChanged += AddressesObserver_ItemChanged;
        }

        #region Fields
        /// <summary>
        /// Default ids last confirmed by the server (null when no address has the flag), used to
        /// roll back the UI after a failed update.
        /// </summary>
        private int? _prevDefaultBillingAddressId;
        private int? _prevDefaultShippingAddressId;
        #endregion

        #region Properties
        public ObservableCollection<AddressBaseViewModel> Addresses
        {
            get => _addresses;
            // The equality check skips a redundant change notification when the same collection
            // instance is assigned again.
            private set
            {
                if (_addresses == value)
                    return;

                _addresses = value;
                RaisePropertyChanged(nameof(Addresses));
            }
        }
        #endregion

        #region Commands
        public ICommand AddNewAddressCommand { get; }

        public ICommand MoreActionsCommand { get; }

        /// <summary>
        /// Gives the popup two option objects: one to open the address for editing, and one for
        /// delete confirmation whose callback removes the item from Addresses locally, so the list
        /// updates without a reload. The method returns once PushAsync completes, and the popup
        /// handles the user's choice.
        /// </summary>
        private async Task<VoidType> ExecuteMoreActions(AddressBaseViewModel address)
        {
            var options = new AddAddressPageModelOptions() { EditedAddress = address };
            var confirmationOptions = new ConfirmDeleteAddressPageOptions()
            {
                Address = address,
                OnAddressRemoved = () =>
                {
                    Addresses.Remove(address);
                }
            };
            var optionsMenuPopup = new AddressMoreActionsPopup(this, _applicationContext, options, confirmationOptions);
            await PopupNavigation.Instance.PushAsync(optionsMenuPopup);

            return VoidType.Instance;
        }
        #endregion

        #region Base members
        public override void Init(object initData)
        {
            base.Init(initData);
        }

        protected override void ViewIsAppearing(object sender, EventArgs e)
        {
            base.ViewIsAppearing(sender, e);

            // Runs on every appearance, so returning from the add or edit page reloads the list.
            LoadAddresses();
        }
        #endregion

        #region Loading/refreshing
        /// <summary>
        /// This is async void because it is started from an event override, so every exception must
        /// be caught here and sent to SetPageError; nothing else could observe it.
        /// </summary>
        private async void LoadAddresses()
        {
            try
            {
                await Connectivity.RepeatableDataLoad(this, async () =>
                {
                    // The using scope ends the busy operation even when the load throws.
                    using (StartBusyOperation())
                    {
                        var addresses = await _applicationContext.DataService.GetAllAddresses(CancellationWhenPageDisappears);

                        // The server's flags become the new rollback point for
                        // ChangeDefaultAddresses.
                        _prevDefaultBillingAddressId = addresses.FirstOrDefault(addr => addr.IsDefaultBillingAddress)?.Id;
                        _prevDefaultShippingAddressId = addresses.FirstOrDefault(addr => addr.IsDefaultShippingAddress)?.Id;

                        if (Device.RuntimePlatform == Device.iOS)
                        {
                            // Recreate items each time, so animations are looking good
                            Addresses = new ObservableCollection<AddressBaseViewModel>(addresses);
                            // The observer must follow the new instance; otherwise item changes on
                            // the fresh list would never reach the handlers.
                            _addressesObserver.Observe(Addresses);
                        }
                        else
                        {
                            // Put/remove/modify items as neccessary, so animations are looking good
                            ListHelper.SyncList(Addresses, addresses, (x, y) => x.Id == y.Id);
                        }
                    }
                });
            }
            catch (Exception ex)
            {
                await SetPageError(ex);
            }
        }
        #endregion

        #region Event handlers
        /// <summary>
        /// Only the two default flags are handled; any other property change on an address is
        /// ignored.
        /// </summary>
        private void AddressesObserver_ItemChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(AddressBaseViewModel.IsDefaultBillingAddress))
            {
                OnBillingAddressChanged((AddressBaseViewModel)sender);
            }
            else if (e.PropertyName == nameof(AddressBaseViewModel.IsDefaultShippingAddress))
            {
                OnShippingAddressChanged((AddressBaseViewModel)sender);
            }
        }

        /// <summary>
        /// The user has just ticked this address as the billing default. For example, if address 3
        /// was the default and address 5 is ticked, address 3 is cleared and billing 5 is sent. The
        /// observer stays muted until the server call and any rollback finish, so these writes are
        /// not dispatched back into AddressesObserver_ItemChanged.
        /// </summary>
        private async void OnBillingAddressChanged(AddressBaseViewModel address)
        {
            _addressesObserver.MuteEvents();
            try
            {
                Addresses.Where(addr => addr != address).ForEach(addr => addr.IsDefaultBillingAddress = false);
                await ChangeDefaultAddresses();
            }
            finally
            {
                _addressesObserver.UnmuteEvents();
            }
        }

        /// <summary>
        /// Mirrors OnBillingAddressChanged for the shipping flag, with the same muting and the same
        /// order of steps.
        /// </summary>
        private async void OnShippingAddressChanged(AddressBaseViewModel address)
        {
            _addressesObserver.MuteEvents();
            try
            {
                Addresses.Where(addr => addr != address).ForEach(addr => addr.IsDefaultShippingAddress = false);
                await ChangeDefaultAddresses();
            }
            finally
            {
                _addressesObserver.UnmuteEvents();
            }
        }
        #endregion

        #region Helpers
        /// <summary>
        /// Sends both defaults together, taken from the flags now in the list, with the current
        /// order. It is called only while the observer is muted, so neither the clearing nor the
        /// rollback in the catch block re-triggers it.
        /// </summary>
        private async Task<VoidType> ChangeDefaultAddresses()
        {
            try
            {
                var input = new DefaultAddressesViewModel()
                {
                    Order = _applicationContext.CurrentOrder,
                    DefaultBillingUserAddress = Addresses.FirstOrDefault(addr => addr.IsDefaultBillingAddress)?.Id,
                    DefaultShippingUserAddress = Addresses.FirstOrDefault(addr => addr.IsDefaultShippingAddress)?.Id,
                };
                var newOrder = await _applicationContext.DataService.ChangeDefaultAddresses(input);

                // The returned order replaces the current one before shop data is reinitialised,
                // so the reinitialised data is based on the new order.
                _applicationContext.SetCurrentOrder(newOrder);
                await _applicationContext.InitShopDataCore();

                // The rollback point advances only after every step above has succeeded.
                _prevDefaultBillingAddressId = input.DefaultBillingUserAddress;
                _prevDefaultShippingAddressId = input.DefaultShippingUserAddress;
            }
            catch (Exception ex)
            {
                // Restores the last confirmed defaults. In the example above, address 5 is
                // unticked and address 3 is ticked again.
                Addresses.ForEach(addr =>
                {
                    addr.IsDefaultBillingAddress = addr.Id == _prevDefaultBillingAddressId;
                    addr.IsDefaultShippingAddress = addr.Id == _prevDefaultShippingAddressId;
                });
                SetPageError(ex);
            }

            return VoidType.Instance;
        }
        #endregion
    }

    /// <summary>
    /// Passed to the more-actions popup for delete confirmation; OnAddressRemoved lets the popup
    /// update this page's list.
    /// </summary>
    public sealed class ConfirmDeleteAddressPageOptions
    {
        public AddressBaseViewModel Address { get; set; }
        public Action OnAddressRemoved { get; set; }
    }
}
