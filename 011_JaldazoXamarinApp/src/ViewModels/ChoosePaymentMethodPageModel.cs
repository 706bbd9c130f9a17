/*
 * Lists the shop's allowed payment method groups and, when the user picks one, sets new payment
 * data from that group's first method and closes the page. Init rebuilds the list from the shop
 * configuration and preselects the group of the current order's payment method. It subscribes to
 * SelectionChanged only afterwards, so that preselection does not run the handler.
 */
using System;
using System.Windows.Input;
using Jaldazo.Shop.ViewModels;
using Jaldazo.Shop.ViewModels.Api;
using Jaldazo.Utils.Base.Services;
using Jaldazo.XamarinApp.Core;
using Jaldazo.XamarinApp.Utils;
using Xamarin.Forms;
using System.Linq;

namespace Jaldazo.XamarinApp.ViewModels
{
    public class ChoosePaymentMethodPageModel : BasePageModel
    {       
        private SelectableCollectionWrapper<PaymentMethodGroup> _groupedPaymentMethods = new SelectableCollectionWrapper<PaymentMethodGroup>();
        private readonly IApplicationContext _applicationContext;

        public ILanguageService LanguageService { get; }

        public SelectableCollectionWrapper<PaymentMethodGroup> GroupedPaymentMethods
        {
            get => _groupedPaymentMethods;
            set => SetProperty(ref _groupedPaymentMethods, value);
        }

        /// <summary>
        /// Reads and writes the wrapper's selected entity, so after Init it follows whichever
        /// wrapper GroupedPaymentMethods holds.
        /// </summary>
        public PaymentMethodGroup SelectedPaymentMethod
        {
            get => GroupedPaymentMethods.SelectedEntity;
            set => GroupedPaymentMethods.SelectedEntity = value;
        }

        public ChoosePaymentMethodPageModel(IApplicationContext applicationContext, ILanguageService languageService)
        {
            LanguageService = languageService;
            _applicationContext = applicationContext;
            HeaderTitle = LanguageService.Translations["ChoosePaymentMethodModel_Title"];
            CancelCommand = CommandFactory.CreatePopPageCommand(this);
        }

        public ICommand CancelCommand { get; }

        public override void Init(object initData)
        {
            // Detaches the handler from the old wrapper before it is replaced, so repeated Init
            // calls leave no handler on a discarded wrapper.
            GroupedPaymentMethods.SelectionChanged -= GroupedPaymentMethods_SelectionChanged;

            GroupedPaymentMethods = new SelectableCollectionWrapper<PaymentMethodGroup>(_applicationContext.ShopData.ApiShopConfiguration.PaymentGroups.Where(x => x.IsPaymentAllowed));
            // With no current order, null is passed to GetPaymentGroup as the payment method.
            SelectedPaymentMethod = _applicationContext.ShopData.ApiShopConfiguration.GetPaymentGroup(_applicationContext.CurrentOrder?.PaymentMethod);

            GroupedPaymentMethods.SelectionChanged += GroupedPaymentMethods_SelectionChanged;
            base.Init(initData);
        }

        /// <summary>
        /// Async void event handler. Any exception, such as a group with no methods at
        /// PaymentMethods[0], is caught and shown as a page error instead of escaping.
        /// </summary>
        private async void GroupedPaymentMethods_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                await _applicationContext.SetNewPaymentData(SelectedPaymentMethod.PaymentMethods[0]);
                // PageIsModal is passed so the page is popped the same way it was shown.
                await CoreMethods.PopPageModel(PageIsModal);
            }
            catch (Exception exception)
            {
                SetPageError(exception);
            }
        }
    }
}
