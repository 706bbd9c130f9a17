/*
 * A popup that asks how free samples should be handled after the user removes them, and saves that
 * choice as a user setting. Save sends the choice together with the current order, stores the
 * returned order in the application context, and closes the popup. Cancel does not save anything:
 * it re-checks every sample row and then closes the popup.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Jaldazo.Shop.Api;
using Jaldazo.Shop.ViewModels;
using Jaldazo.Shop.ViewModels.Api;
using Jaldazo.Utils.Extensions;
using Jaldazo.Utils.Base.Services;
using Jaldazo.XamarinApp.Core;
using Jaldazo.XamarinApp.Extensions;
using Jaldazo.XamarinApp.Utils;
using AsyncCommand = Jaldazo.XamarinApp.Core.AsyncCommand;

namespace Jaldazo.XamarinApp.ViewModels
{
    public class RemoveFreeSamplesPopupModel : BasePageModel
    {
        private readonly IApplicationContext _applicationContext;
        /// <summary>
        /// Defaults to true, which saves the present once after removal setting unless the user
        /// changes it.
        /// </summary>
        private bool _removeOnce = true;

        public RemoveFreeSamplesPopupModel(IApplicationContext applicationContext, ILanguageService languageService)
        {
            LanguageService = languageService;
            _applicationContext = applicationContext;
            HeaderTitle = LanguageService.Translations["RemoveFreeSamplesPopupModel_Title"];
            IsInPopupContext = true;
            SaveCommand = new AsyncCommand(ExecuteSave);
            CancelCommand = new AsyncCommand(ExecuteCancel);
        }

        public ILanguageService LanguageService { get; }

        public bool RemoveOnce
        {
            get => _removeOnce;
            set
            {
                if (_removeOnce != value)
                {
                    _removeOnce = value;
                    RaisePropertyChanged(nameof(RemoveOnce));
                }
            }
        }
 
        public ICommand SaveCommand { get; }
        private async Task<VoidType> ExecuteSave()
        {
            try
            {
                var request = new ApiSaveUserSettings
                {
                    Order = _applicationContext.CurrentOrder,
                    NewSettings = new UserSettingsViewModel
                    {
                        FreeSamplesSetting = RemoveOnce ? FreeSamplesSetting.PresentOnceAfterRemoval : FreeSamplesSetting.PresentOnEveryOrder
                    }
                };
                var apiResult = await _applicationContext.DataService.SaveUserSettings(request);

                // The returned order replaces the current one, so pages subscribed to order
                // changes update with it.
                _applicationContext.SetCurrentOrder(apiResult);

                await CoreMethods.PopPopupPageModel();
            }
            catch (Exception e)
            {
                // On failure the popup stays open and the error is shown, so the user can try
                // again or cancel.
                SetPageError(e);
            }

            return VoidType.Instance;
        }

        public ICommand CancelCommand { get; }
        private async Task<VoidType> ExecuteCancel()
        {
            // Cancelling puts every sample row back to checked, which undoes the unchecking that
            // opened this popup in the current order view.
            _applicationContext.CurrentOrderViewModel.OrderPoOrderRows
                .OfType<ApiSampleRowViewModel>()
                .ForEach(r => r.IsChecked = true);

            await CoreMethods.PopPopupPageModel();

            return VoidType.Instance;
        }
    }
}
