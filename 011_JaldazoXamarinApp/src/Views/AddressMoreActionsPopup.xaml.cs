/*
 * Popup with edit, delete and back actions for one address, driven entirely through the parent
 * page model's navigation methods. Edit closes the popup, then pushes the address editing page
 * model with the supplied options. Delete asks for confirmation in a localized alert. If
 * confirmed, it sends a removal request carrying the address id and the current order, stores the
 * returned order as current, and invokes the removal callback. The popup is closed whether or not
 * the address was deleted.
 */
using Jaldazo.Shop.ViewModels;
using Jaldazo.Utils.Base.Services;
using Jaldazo.XamarinApp.Controls;
using Jaldazo.XamarinApp.Core;
using Jaldazo.XamarinApp.Extensions;
using Jaldazo.XamarinApp.ViewModels;
using Jaldazo.XamarinApp.Utils;
using System;
using FreshMvvm;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.Threading.Tasks;

namespace Jaldazo.XamarinApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AddressMoreActionsPopup : JaldazoPopup
    {
        /// <summary>
        /// Parent page model whose CoreMethods perform every popup pop and page push here.
        /// </summary>
        readonly BasePageModel _parentPage;
        readonly IApplicationContext _applicationContext;
        readonly AddAddressPageModelOptions _editAddressPageOptions;
        readonly ConfirmDeleteAddressPageOptions _confirmDeleteAddressPageOptions;

        public AddressMoreActionsPopup(BasePageModel parentPage, IApplicationContext applicationContext,
            AddAddressPageModelOptions editAddressPageOptions, ConfirmDeleteAddressPageOptions confirmDeleteAddressPageOptions)
        {
            _parentPage = parentPage;
            _applicationContext = applicationContext;
            _editAddressPageOptions = editAddressPageOptions;
            _confirmDeleteAddressPageOptions = confirmDeleteAddressPageOptions;

            InitializeComponent();
        }


        async void EditAddress(object sender, EventArgs e)
        {
            // The popup is popped before the edit page is pushed, so it is gone before the new
            // page appears.
            await _parentPage.CoreMethods.PopPopupPageModel();
            await _parentPage.CoreMethods.PushPageModel<AddAddressPageModel>(_editAddressPageOptions, true);
        }

        async void DeleteAddress(object sender, EventArgs e)
        {
            // The translated template receives the address's compact format as its first format
            // argument.
            string message = String.Format(App.LanguageService.Translations["AddressMoreActionsPopup_DeleteAddress_Message"],
                _confirmDeleteAddressPageOptions.Address.CompactFormat);

            bool doDelete = await this.DisplayAlert(App.LanguageService.Translations["AddressMoreActionsPopup_Delete"],
                message,
                App.LanguageService.Translations["AddressMoreActionsPopup_Delete"],
                App.LanguageService.Translations["AddressMoreActionsPopup_Abort"]);
            
            if (doDelete)
            {
                await DoDeleteAddress();
            }

            // Reached after either answer, so the popup closes on abort as well as after a
            // deletion attempt.
            await _parentPage.CoreMethods.PopPopupPageModel();
        }

        async Task<VoidType> DoDeleteAddress()
        {
            // Any failure in the request or the order update is reported through SetPageError and
            // not rethrown, so the removal callback is skipped but the popup still closes.
            try
            {
                var removeAddressViewModel = new RemoveAddressViewModel()
                {
                    Id = _confirmDeleteAddressPageOptions.Address.Id,
                    Order = _applicationContext.CurrentOrder
                };

                ApiOrderResponse apiOrderResponse = await _applicationContext.DataService.RemoveAddress(removeAddressViewModel);
                _applicationContext.SetCurrentOrder(apiOrderResponse);

                _confirmDeleteAddressPageOptions.OnAddressRemoved?.Invoke();
            }
            catch (Exception e)
            {
                BasePageModel.SetPageError(e);
            }

            // The result carries no data; callers only await completion.
            return VoidType.Instance;
        }

        async void GoBack(object sender, EventArgs e)
        {
            await _parentPage.CoreMethods.PopPopupPageModel();
        }

        /// <summary>
        /// Expression-bodied, so the service is resolved from the container again on every read.
        /// </summary>
        public ILanguageService LanguageService => FreshIOC.Container.Resolve<ILanguageService>();
    }
}
