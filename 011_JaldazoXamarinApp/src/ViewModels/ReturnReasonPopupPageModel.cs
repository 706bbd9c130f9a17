/*
 * Popup page model for creating a return on an order. The caller passes
 * ReturnReasonPopupPageOptions with the order id and a success callback, and the user picks one of
 * the listed reasons. The save command stays disabled until a reason is selected and is
 * re-evaluated on each selection change. Saving sends an ApiCreateReturn. On success the popup is
 * popped first and then the callback runs; otherwise the response hints are shown.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Jaldazo.Shop.API.Controllers;
using Jaldazo.Shop.ViewModels;
using Jaldazo.Shop.ViewModels.Api;
using Jaldazo.Utils.Base.Services;
using Jaldazo.Utils.Extensions;
using Jaldazo.XamarinApp.Core;
using Jaldazo.XamarinApp.Core.Validation;
using Jaldazo.XamarinApp.Extensions;
using Jaldazo.XamarinApp.Services;
using Jaldazo.XamarinApp.Utils;
using FluentValidation;

namespace Jaldazo.XamarinApp.ViewModels
{
    public class ReturnReasonPopupPageOptions
    {
        public int IdOrder { get; set; }
        /// <summary>
        /// Runs only after a successful save and after the popup is closed; it may be null.
        /// </summary>
        public Action ReturnCreatedSuccessfully { get; set; }
    }

    public class ReturnReasonPopupPageModel : BasePageModel
    {
        private readonly IApplicationContext _applicationContext;

        public ReturnReasonPopupPageModel(IApplicationContext applicationContext, ILanguageService languageService)
        {
            LanguageService = languageService;
            _applicationContext = applicationContext;
            IsInPopupContext = true;

            SaveCommand = new AsyncCommand(ExecuteSave, CanExecuteSave);
            CancelCommand = CommandFactory.CreatePopPopupCommand(this,true);

            // Hooked in the constructor because Reasons is created along with the instance; each
            // selection change refreshes the save button's enabled state.
            Reasons.SelectionChanged += Reasons_SelectionChanged;
        }

        public ILanguageService LanguageService { get; }

        /// <summary>
        /// Built from ReturnReasonViewModel.All when this page model is constructed.
        /// </summary>
        public SelectableCollectionWrapper<ReturnReasonViewModel> Reasons { get; } =
            new SelectableCollectionWrapper<ReturnReasonViewModel>(ReturnReasonViewModel.All);

        #region Event-Handling

        private ReturnReasonPopupPageOptions _options;
        public override void Init(object initData)
        {
            base.Init(initData);

            // The cast requires ReturnReasonPopupPageOptions, and Init must run before saving,
            // which reads _options.
            _options = (ReturnReasonPopupPageOptions)initData;
        }

        #endregion

        #region Handlers

        
        private void Reasons_SelectionChanged(object sender, EventArgs e)
        {
            SaveCommand.RaiseCanExecuteChanged();
        }

        #endregion

        #region Commands

        public AsyncCommand SaveCommand { get; }

        private async Task<VoidType> ExecuteSave()
        {
            try
            {
                // When run through the command, CanExecuteSave guarantees that a reason is
                // selected.
                ApiCreateReturn request = new ApiCreateReturn()
                {
                    IdOrder = _options.IdOrder,
                    IdReason = Reasons.SelectedEntity.IdReason,
                };

                var response = await _applicationContext.DataService.CreateReturn(request);
                if (response.Success)
                {
                    // Popping before invoking lets the callback's refresh run on the page
                    // underneath.
                    await CoreMethods.PopPopupPageModel();
                    _options.ReturnCreatedSuccessfully?.Invoke();
                }
                else
                {
                    // A rejected request shows the hints and keeps the popup open so the user can
                    // try again.
                    SetPageHints(response.Hints);
                }
            }
            catch (Exception exception)
            {
                await SetPageError(exception);
            }
            
            return VoidType.Instance;
        }

        private bool CanExecuteSave()
        {
            return this.Reasons.SelectedEntity != null;
        }

        public ICommand CancelCommand { get; }

        #endregion
    }
}
