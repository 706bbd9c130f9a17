/*
 * Shows a popup listing the current order's possible shipping providers. Choosing one writes its
 * type to the current order, reloads the order view model from the data service and closes the
 * popup. Init fills the list only when initData is a CheckoutPageModel, and subscribes to
 * SelectionChanged after the preselection so that preselecting does not call the server.
 */
using System;
using System.Windows.Input;
using Jaldazo.Shop.ViewModels;
using Jaldazo.Utils.Base.Services;
using Jaldazo.XamarinApp.Core;
using Jaldazo.XamarinApp.Extensions;
using Jaldazo.XamarinApp.Utils;

namespace Jaldazo.XamarinApp.ViewModels
{
    public class ChooseShippingProviderPopupPageModel : BasePageModel
    {       
        /// <summary>
        /// Starts as an empty wrapper, so the unsubscribe in Init and any binding work before the
        /// first fill.
        /// </summary>
        private SelectableCollectionWrapper<ShippingProviderViewModel> _shippingProviders = new SelectableCollectionWrapper<ShippingProviderViewModel>();
        private readonly IApplicationContext _applicationContext;
        
        public ILanguageService LanguageService { get; }

        public SelectableCollectionWrapper<ShippingProviderViewModel> ShippingProviders
        {
            get => _shippingProviders;
            private set
            {
                if (_shippingProviders != value)
                {
                    _shippingProviders = value;
                    RaisePropertyChanged();
                }
            }
        }

        public ChooseShippingProviderPopupPageModel(IApplicationContext applicationContext, ILanguageService languageService)
        {
            LanguageService = languageService;
            _applicationContext = applicationContext;
            CancelCommand = CommandFactory.CreatePopPopupCommand(this);
        }

        public ICommand CancelCommand { get; }

        public ShippingProviderViewModel SelectedShippingProvider
        {
            get => ShippingProviders.SelectedEntity;
            set => ShippingProviders.SelectedEntity = value;
        }

        public override void Init(object initData)
        {
            base.Init(initData);
            // Only a CheckoutPageModel as initData refills the list; any other value keeps the
            // wrapper already held.
            if (initData is CheckoutPageModel)
            {
                ShippingProviders.SelectionChanged -= ShippingProviders_SelectionChanged;
                // A null provider list becomes an empty list, so the wrapper is always built from
                // a collection.
                ShippingProviders = new SelectableCollectionWrapper<ShippingProviderViewModel>(_applicationContext.CurrentOrderViewModel.PossibleShippingProviders ?? new System.Collections.Generic.List<ShippingProviderViewModel>());
                SelectedShippingProvider = _applicationContext.CurrentOrderViewModel.SelectedShippingProvider;
                ShippingProviders.SelectionChanged += ShippingProviders_SelectionChanged;
            }
        }

        private async void ShippingProviders_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // Clearing the selection sets the order's provider to null through the
                // null-conditional access.
                _applicationContext.CurrentOrder.ShippingProvider = SelectedShippingProvider?.ShippingProviderType;
                var response = await _applicationContext.DataService.OrderGetViewModel(_applicationContext.CurrentOrder);
                // The reloaded order replaces the current one before the popup closes. If the
                // request fails, the popup stays open and shows the error.
                _applicationContext.SetCurrentOrder(response);
                await CoreMethods.PopPopupPageModel();
            }
            catch (Exception exception)
            {
                SetPageError(exception);
            }            
        }
    }
}
