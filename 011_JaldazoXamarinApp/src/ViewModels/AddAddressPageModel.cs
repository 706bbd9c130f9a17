/*
 * Runs the page for adding or editing a customer address. Address types are loaded from the data
 * service, and picking one swaps Address to one of seven pre-built address view models, which the
 * view renders through a template. Three search-driven types (Austrian packing station, Austrian
 * post office, PostNord service point) fill a result list whose items carry select and cancel
 * commands; these put the picked result into Address and show or hide saving. The Hermes type is
 * filled from a web view callback URL. Save validates, sends either an update (edit mode) or a
 * registration, stores the returned order as the current order and closes the page.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Jaldazo.Shop.ViewModels;
using Jaldazo.Utils.Enums;
using Jaldazo.Utils.Helpers;
using Jaldazo.XamarinApp.Core;
using Jaldazo.XamarinApp.Extensions;
using Jaldazo.XamarinApp.Models;
using Jaldazo.XamarinApp.Services;
using Jaldazo.XamarinApp.Utils;
using Xamarin.Forms;
using Jaldazo.XamarinApp.Core.Validation;
using Jaldazo.Utils.Base.Services;

namespace Jaldazo.XamarinApp.ViewModels
{
    /// <summary>
    /// Passed as init data to AddAddressPageModel.Init. AddBillingAddress is only the negation of
    /// AddShippingAddress, so a new address is always one or the other. When EditedAddress is set,
    /// Init takes the edit path and ignores both flags.
    /// </summary>
    public sealed class AddAddressPageModelOptions
    {
        public bool AddShippingAddress { get; set; }
        public bool AddBillingAddress => !AddShippingAddress;
        public AddressBaseViewModel EditedAddress { get; set; }
    }

    public class AddAddressPageModel : BaseWebViewCallbackPageModel
    {
        #region Fields

        private readonly IApplicationContext _applicationContext;
        /// <summary>
        /// Two validators, one per request shape: _registerValidator checks new addresses and
        /// _updateValidator checks addresses saved in edit mode.
        /// </summary>
        private readonly RegisterAddressViewModelValidator<RegisterAddressViewModel> _registerValidator;
        private readonly RegisterAddressViewModelValidator<UpdateAddressViewModel> _updateValidator;

        private bool _isEditMode;
        private bool _isDefaultShippingAddress;
        private bool _isDefaultBillingAddress;

        private AddressBaseViewModel _address;

        /// <summary>
        /// LoadAddressTypes replaces this wrapper as a whole, so the SelectionChanged handler has
        /// to be moved from the old instance to the new one.
        /// </summary>
        private SelectableCollectionWrapper<AddressTypeViewModel> _addressTypes = new SelectableCollectionWrapper<AddressTypeViewModel>();

        // Wir haben für das View ein VM und ein Template gebaut, welche für die Eingabe der Adressdaten verwendet werden.
        // Dieses Template kann dynamisch geroutet werden. Zum Beispiel kann bei auf Address setzten auf _packingStationAddressVM das PackingStationTemplate gewählt werden.
        // _address ist getter and setter.

        private readonly DefaultAddressViewModel _defaultAddressVM = new DefaultAddressViewModel();
        /// <summary>
        /// These instances live as long as the page, so switching between types keeps what was
        /// typed into each. The cancel handlers restore the search instances after a picked result
        /// has replaced them in Address.
        /// </summary>
        private readonly PackingStationAddressViewModel _packingStationAddressVM = new PackingStationAddressViewModel();
        private readonly PostOfficeAddressViewModel _postOfficeAddressVM = new PostOfficeAddressViewModel();
        private readonly HermesAddressViewModel _hermesAddressVM = new HermesAddressViewModel();
        private readonly AustrianPackingStationAddressViewModel _austrianPackingStationAddressVM = new AustrianPackingStationAddressViewModel();
        private readonly AustrianPostOfficeAddressViewModel _austrianPostOfficeAddressVM = new AustrianPostOfficeAddressViewModel();
        private readonly PostNordServicePointAddressViewModel _postNordServicePointAddressVM = new PostNordServicePointAddressViewModel();

        /// <summary>
        /// Visible for a new address. It is hidden after a Hermes callback and when editing, and
        /// ChangeHermesPaketShopCommand shows it again.
        /// </summary>
        private bool _isHermesPaketShopWidgetVisible = true;
        private bool _isSavingVisible = true;

        #endregion Fields

        #region C'tor

        /// <summary>
        /// The title set here is a default; Init may overwrite it. Address types and Address stay
        /// empty until Init runs.
        /// </summary>
        public AddAddressPageModel(IApplicationContext applicationContext, RegisterAddressViewModelValidator<RegisterAddressViewModel> registerValidator, RegisterAddressViewModelValidator<UpdateAddressViewModel> updateValidator, ILanguageService languageService)
        {
            LanguageService = languageService;
            _applicationContext = applicationContext;
            _registerValidator = registerValidator;
            _updateValidator = updateValidator;
            
            HeaderTitle = LanguageService.Translations["AddAddressModel_Title"];

            // Only the two Austrian types search as the user types; PostNord searches only through
            // SearchCommand.
            _austrianPackingStationAddressVM.PropertyChanged += AustrianPackingStationAddressVM_PropertyChanged;
            _austrianPostOfficeAddressVM.PropertyChanged += AustrianPostOfficeAddressVM_PropertyChanged;

            SearchCommand = new AsyncCommand<object>(ExecuteSearch);
            ChangeHermesPaketShopCommand = new Command(ExecuteChangeHermesPaketShop);
            GeolocationCommand = new Command(ExecuteGeolocation);
            ChooseCountryCommand = new AsyncCommand(ExecuteChooseCountry);
            SaveCommand = new AsyncCommand(ExecuteSave);
        }

        /// <summary>
        /// The PostNord search replaces the result list before the request, so old results vanish
        /// even if the request throws. Each result is given select and cancel commands bound to
        /// this page.
        /// </summary>
        private async Task<VoidType> ExecuteSearch(object obj)
        {
            try
            {
                _postNordServicePointAddressVM.Addresses = new ObservableCollection<PostNordServicePointAddressViewModel>();

                var addresses = await _applicationContext.DataService.SearchPostNordAddress(_postNordServicePointAddressVM);

                foreach (var postNordServicePointAddressViewModel in addresses.Addresses)
                {
                    postNordServicePointAddressViewModel.SelectCommand = new Command<PostNordServicePointAddressViewModel>(ExecuteSelectPostNordPackingStation);
                    postNordServicePointAddressViewModel.CancelSelectCommand = new Command(CancelSelectPostNordPackingStation);

                    _postNordServicePointAddressVM.Addresses.Add(postNordServicePointAddressViewModel);
                }
            }
            catch (Exception exception)
            {
                await SetPageError(exception);
            }

            return VoidType.Instance;
        }

        /// <summary>
        /// Runs on every property change of the Austrian packing station view model but acts only
        /// on SearchText. The new empty list is bound before the await, so stale results clear at
        /// once and the ObservableCollection then shows each result as it is added. For example,
        /// "Wi" only clears the list, while "Wie" also searches.
        /// </summary>
        private async void AustrianPackingStationAddressVM_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(AustrianPackingStationAddressViewModel.SearchText))
            {
                try
                {
                    var results = new ObservableCollection<AustrianPackingStationAddressViewModel>();
                    _austrianPackingStationAddressVM.Addresses = results;

                    // A null SearchText gives a null length, so the comparison is false and no
                    // search runs.
                    if (_austrianPackingStationAddressVM.SearchText?.Length >= 3)
                    {
                        var addresses = await _applicationContext.DataService.SearchAddress(_austrianPackingStationAddressVM);

                        foreach (var austrianPackingStationAddressViewModel in addresses.Addresses)
                        {
                            austrianPackingStationAddressViewModel.SelectCommand = new Command<AustrianPackingStationAddressViewModel>(ExecuteSelectAustrianPackingStation);
                            austrianPackingStationAddressViewModel.CancelSelectCommand = new Command(CancelSelectAustrianPackingStation);

                            results.Add(austrianPackingStationAddressViewModel);
                        }
                    }
                }
                catch (Exception exception)
                {
                    SetPageError(exception);
                }
            }
        }

        /// <summary>
        /// Same flow for the Austrian post office. nameof yields just "SearchText", so the check
        /// matches this view model's property as well.
        /// </summary>
        private async void AustrianPostOfficeAddressVM_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(AustrianPackingStationAddressViewModel.SearchText))
            {
                try
                {
                    var results = new ObservableCollection<AustrianPostOfficeAddressViewModel>();
                    _austrianPostOfficeAddressVM.Addresses = results;

                    if (_austrianPostOfficeAddressVM.SearchText?.Length >= 3)
                    {
                        var addresses = await _applicationContext.DataService.SearchPostOfficeAddress(_austrianPostOfficeAddressVM);

                        foreach (var austrianPostOfficeAddressViewModel in addresses.Addresses)
                        {
                            austrianPostOfficeAddressViewModel.SelectCommand = new Command<AustrianPostOfficeAddressViewModel>(ExecuteSelectAustrianPostOffice);
                            austrianPostOfficeAddressViewModel.CancelSelectCommand = new Command(CancelSelectAustrianPostOffice);
                            results.Add(austrianPostOfficeAddressViewModel);
                        }
                    }
                }
                catch (Exception exception)
                {
                    SetPageError(exception);
                }
            }
        }

        #endregion

        #region Properties

        public ILanguageService LanguageService { get; }

        public bool IsEditMode
        {
            get => _isEditMode;
            private set { if (_isEditMode != value) { _isEditMode = value; RaisePropertyChanged(); } }
        }

        public SelectableCollectionWrapper<AddressTypeViewModel> AddressTypes
        {
            get => _addressTypes;
            private set
            {
                if (_addressTypes != value)
                {
                    _addressTypes = value;
                    RaisePropertyChanged();
                }
            }
        }

        public AddressTypeViewModel SelectedAddressType => AddressTypes.SelectedEntity;

        /// <summary>
        /// Only an actual change of instance notifies. The dependent CountryPlaceHolder and
        /// SelectedAddressType are refreshed, and validation errors from the previous address are
        /// cleared so they don't show on another type.
        /// </summary>
        public AddressBaseViewModel Address
        {
            get => _address;
            private set
            {
                if (_address != value)
                {
                    _address = value;
                    RaisePropertyChanged();
                    RaisePropertyChanged(nameof(CountryPlaceHolder));
                    RaisePropertyChanged(nameof(SelectedAddressType));
                    base.ClearValidationErrors();
                }
            }
        }

        public bool IsDefaultShippingAddress
        {
            get => _isDefaultShippingAddress;
            set { if (_isDefaultShippingAddress != value) { _isDefaultShippingAddress = value; RaisePropertyChanged(); } }
        }

        public bool IsDefaultBillingAddress
        {
            get => _isDefaultBillingAddress;
            set { if (_isDefaultBillingAddress != value) { _isDefaultBillingAddress = value; RaisePropertyChanged(); } }
        }

        /// <summary>
        /// Empty once the address has a country, so the placeholder disappears. It is refreshed
        /// only when the Address instance changes, not when Country changes on the same instance.
        /// </summary>
        public string CountryPlaceHolder
        {
            get
            {
                if (!string.IsNullOrEmpty(Address?.Country))
                {
                    return string.Empty;
                }

                return "Land";
            }
        }

        public string HermesUrl => _applicationContext.ShopData.ApiShopConfiguration.HermesUrl;

        public bool IsHermesPaketShopWidgetVisible
        {
            get => _isHermesPaketShopWidgetVisible;
            private set { if (_isHermesPaketShopWidgetVisible != value) { _isHermesPaketShopWidgetVisible = value; RaisePropertyChanged(); } }
        }

        public bool IsSavingVisible
        {
            get => _isSavingVisible;
            private set { if (_isSavingVisible != value) { _isSavingVisible = value; RaisePropertyChanged(); } }
        }

        #endregion

        #region Eventhandler

        /// <summary>
        /// Init has three paths. In edit mode, Address comes straight from EditedAddress and all
        /// types are loaded. For a new address, only billing-capable types are loaded when a
        /// billing address is wanted. Without options, all types are loaded. In both non-edit paths
        /// the first type is selected.
        /// </summary>
        public override async void Init(object initData)
        {
            base.Init(initData);

            if (initData is AddAddressPageModelOptions options)
            {
                if (options.EditedAddress != null)
                {
                    IsEditMode = true;
                    Address = options.EditedAddress;
                    IsDefaultBillingAddress = options.EditedAddress.IsDefaultBillingAddress;
                    IsDefaultShippingAddress = options.EditedAddress.IsDefaultShippingAddress;
                    IsHermesPaketShopWidgetVisible = false;
                    HeaderTitle = LanguageService.Translations["AddAddressModel_Title2"];

                    // LoadAddressTypes attaches AddressTypes_SelectionChanged to the new wrapper,
                    // which is why the next line detaches it again.
                    await LoadAddressTypes(false);

                    // With the handler detached, selecting the matching type cannot swap the
                    // edited address for a blank pre-built view model. The handler stays detached,
                    // so in edit mode changing the type does not change Address.
                    AddressTypes.SelectionChanged -= AddressTypes_SelectionChanged;
                    // If no loaded type matches Address.Type, the selection becomes null.
                    AddressTypes.SelectedEntity = AddressTypes.FirstOrDefault(addr => addr.Entity.AddressType == Address.Type)?.Entity;
                }
                else
                {
                    IsEditMode = false;
                    // The shipping path reuses the constructor's title; the billing path gets its
                    // own title.
                    HeaderTitle = options.AddShippingAddress ? LanguageService.Translations["AddAddressModel_Title"] : LanguageService.Translations["AddAddressModel_Title3"];
                    await LoadAddressTypes(options.AddBillingAddress);
                    // The handler is subscribed here, unlike in the edit path, so Address is set
                    // through AddressTypes_SelectionChanged.
                    AddressTypes.SelectedEntity = AddressTypes.FirstOrDefault()?.Entity;
                }
            }
            else
            {
                await LoadAddressTypes(false);
                AddressTypes.SelectedEntity = AddressTypes.FirstOrDefault()?.Entity;
            }
        }

        /// <summary>
        /// Types are requested for the shop's country token, with no way to cancel.
        /// StartBusyOperation is disposed when the using block ends, including on failure. A
        /// cancellation is ignored. Any other error goes to SetPageError and leaves the previous
        /// AddressTypes in place.
        /// </summary>
        private async Task<VoidType> LoadAddressTypes(bool onlyAddressTypesForBillingAddress)
        {
            try
            {
                using (StartBusyOperation())
                {
                    var types = await _applicationContext.DataService.GetAddressTypes(_applicationContext.ShopData.ApiShopConfiguration.CountryToken, System.Threading.CancellationToken.None);

                    // For a billing address, only types whose AddressType passes
                    // CanBeBillingAddress remain.
                    if (onlyAddressTypesForBillingAddress)
                        types = types.Where(addr => addr.AddressType.CanBeBillingAddress()).ToList();

                    // Detaching from the old wrapper before the swap, and attaching to the new one
                    // after, leaves exactly one subscribed wrapper. This also holds when Init
                    // calls LoadAddressTypes more than once.
                    AddressTypes.SelectionChanged -= AddressTypes_SelectionChanged;
                    AddressTypes = new SelectableCollectionWrapper<AddressTypeViewModel>(types);
                    AddressTypes.SelectionChanged += AddressTypes_SelectionChanged;
                }
            }
            catch (OperationCanceledException)
            { }
            catch (Exception exception)
            {
                SetPageError(exception);
            }

            return VoidType.Instance;
        }

        /// <summary>
        /// Maps the selected type to its pre-built view model. IsSavingVisible is reset to true
        /// first, so only the three search types end up hiding it. A null or unknown selection
        /// clears Address.
        /// </summary>
        private void AddressTypes_SelectionChanged(object sender, EventArgs e)
        {
            IsSavingVisible = true;
            switch (AddressTypes.SelectedEntity?.AddressType)
            {
                case Jaldazo.Utils.Enums.AddressTypes.Default:
                    Address = _defaultAddressVM;
                    break;
                case Jaldazo.Utils.Enums.AddressTypes.PackingStation:
                    Address = _packingStationAddressVM;
                    break;
                case Jaldazo.Utils.Enums.AddressTypes.PostOffice:
                    Address = _postOfficeAddressVM;
                    break;
                case Jaldazo.Utils.Enums.AddressTypes.HermesShop:
                    Address = _hermesAddressVM;
                    break;
                case Jaldazo.Utils.Enums.AddressTypes.AustrianPackingStation:
                    Address = _austrianPackingStationAddressVM;
                    // Saving for the three searched types stays hidden until a search result is
                    // picked, as after cancelling a pick: the search shows no field errors.
                    IsSavingVisible = false;
                    break;
                case Jaldazo.Utils.Enums.AddressTypes.AustrianPostOffice:
                    Address = _austrianPostOfficeAddressVM;
                    IsSavingVisible = false;
                    break;
                case Jaldazo.Utils.Enums.AddressTypes.PostNordServicePoint:
                    Address = _postNordServicePointAddressVM;
                    IsSavingVisible = false;
                    break;
                default:
                    Address = null;
                    break;
            }

            // The first country of the selected type is filled in only while the address has none,
            // so a country already chosen on a pre-built instance survives later switches. Nothing
            // is filled in when Address is null or the type lists no countries.
            if (Address != null && Address.Country == null && AddressTypes.SelectedEntity?.Countries?.Any() == true)
            {
                Address.SetCountry(AddressTypes.SelectedEntity.Countries[0]);
            }
        }

        /// <summary>
        /// Watches navigations of the Hermes widget web view. A URL beginning with the configured
        /// callback URL, compared without case, is stripped of that prefix and the rest is parsed
        /// as query parameters. The street, shop id, zip and city are copied only when the current
        /// Address is the Hermes view model, but the widget is hidden on every callback.
        /// </summary>
        protected override void OnWebViewRequest(string url)
        {
            base.OnWebViewRequest(url);

            if (url.StartsWith(_applicationContext.ShopData.ApiShopConfiguration.HermesCallbackUrl, StringComparison.OrdinalIgnoreCase))
            {
                var parameters = UrlHelper.ParseQueryString(url.Remove(0, _applicationContext.ShopData.ApiShopConfiguration.HermesCallbackUrl.Length));
                if (Address is HermesAddressViewModel hermesAddress)
                {
                    hermesAddress.Street = parameters["street"];
                    hermesAddress.PaketShopNumber = parameters["shopid"];
                    hermesAddress.PostCode = parameters["zip"];
                    hermesAddress.City = parameters["city"];
                }

                IsHermesPaketShopWidgetVisible = false;
            }
        }

        #endregion

        #region Commands

        public ICommand ChangeHermesPaketShopCommand { get; }
        /// <summary>
        /// Shows the widget again so that another shop can be picked; the next callback overwrites
        /// the fields.
        /// </summary>
        private void ExecuteChangeHermesPaketShop()
        {
            IsHermesPaketShopWidgetVisible = true;
        }

        public ICommand GeolocationCommand { get; }
        private void ExecuteGeolocation()
        {
        }

        public ICommand ChooseCountryCommand { get; }
        /// <summary>
        /// With more than three countries, a full page is pushed; otherwise a popup is shown. For
        /// example, 4 countries open the page and 3 open the popup. Both receive the address and
        /// the selected type, plus a flag that is false for the page and true for the popup. A type
        /// must be selected, since Countries is read from SelectedEntity.
        /// </summary>
        private async Task<VoidType> ExecuteChooseCountry()
        {
            if (AddressTypes.SelectedEntity.Countries.Count > 3)
            {
                await CoreMethods.PushPageModel<ChooseCountryPageModel>((Address, AddressTypes.SelectedEntity, false));
            }
            else
            {
                await CoreMethods.PushPopupPageModel<ChooseCountryPopupPageModel>((Address, AddressTypes.SelectedEntity, true));
            }
            return VoidType.Instance;
        }

        /// <summary>
        /// The picked result object itself becomes Address, so it is what gets saved. The pre-built
        /// search view model stays unchanged for a later cancel.
        /// </summary>
        private void ExecuteSelectAustrianPackingStation(AustrianPackingStationAddressViewModel sender)
        {
            Address = sender;
            IsSavingVisible = true;
        }

        /// <summary>
        /// Restoring the pre-built search view model brings back its search text and result list.
        /// Saving is hidden again until another result is picked.
        /// </summary>
        private void CancelSelectAustrianPackingStation()
        {
            IsSavingVisible = false;
            Address = _austrianPackingStationAddressVM;
        }

        private void ExecuteSelectAustrianPostOffice(AustrianPostOfficeAddressViewModel sender)
        {
            Address = sender;
            IsSavingVisible = true;
        }

        private void CancelSelectAustrianPostOffice()
        {
            IsSavingVisible = false;
            Address = _austrianPostOfficeAddressVM;
        }

        private void ExecuteSelectPostNordPackingStation(PostNordServicePointAddressViewModel sender)
        {
            Address = sender;
            IsSavingVisible = true;
        }

        private void CancelSelectPostNordPackingStation()
        {
            IsSavingVisible = false;
            Address = _postNordServicePointAddressVM;
        }

        public ICommand SaveCommand { get; }
        /// <summary>
        /// The default flags are copied onto Address first, so both request kinds carry them. A
        /// failed validation throws before anything is sent, and on any error the page stays open.
        /// On success, the order returned by the server becomes the current order and the page
        /// closes.
        /// </summary>
        private async Task<VoidType> ExecuteSave()
        {
            try
            {
                Address.IsDefaultBillingAddress = IsDefaultBillingAddress;
                Address.IsDefaultShippingAddress = IsDefaultShippingAddress;

                if (IsEditMode)
                {
                    var data = new UpdateAddressViewModel
                    {
                        Address = Address,
                        Order = _applicationContext.CurrentOrder
                    };

                    _updateValidator.FluentValidateAndThrow(data);

                    var order = await _applicationContext.DataService.UpdateAddress(data);
                    // The server returns the updated order, which replaces the application's
                    // current order.
                    _applicationContext.SetCurrentOrder(order);
                }
                else
                {
                    // Before a new Austrian packing station is registered, the street is set to a
                    // fixed label and the house number is set to the post code, so the validator
                    // sees the street fields filled. The post office branch below does the same
                    // and also copies the post code into PostNumber.
                    if (Address is AustrianPackingStationAddressViewModel austrianPackingStationAddress)
                    {
                        austrianPackingStationAddress.Street = "Packstation";
                        austrianPackingStationAddress.HouseNumber = Address.PostCode;
                        Address = austrianPackingStationAddress;
                    }

                    if (Address is AustrianPostOfficeAddressViewModel austrianPostOfficeAddress)
                    {
                        austrianPostOfficeAddress.Street = "Postfiliale";
                        austrianPostOfficeAddress.HouseNumber = Address.PostCode;
                        austrianPostOfficeAddress.PostNumber = Address.PostCode;
                        Address = austrianPostOfficeAddress;
                    }

                    var data = new RegisterAddressViewModel
                    {
                        Address = Address,
                        Order = _applicationContext.CurrentOrder
                    };

                    _registerValidator.FluentValidateAndThrow(data);

                    var order = await _applicationContext.DataService.RegisterAddress(data);
                    _applicationContext.SetCurrentOrder(order);
                }

                // Errors from earlier failed attempts are cleared before the page closes.
                ClearValidationErrors();
                await OnPageClose();
            }
            catch (ApiException exception)
            {
                // An ApiException carries field errors, so it goes to SetValidationErrors as well
                // as to the general page error.
                SetValidationErrors(exception);
                SetPageError(exception);
            }
            catch (Exception exception)
            {
                SetPageError(exception);
            }

            return VoidType.Instance;
        }

        #endregion
    }
}
