/*
 * Page model for editing the signed-in user's name and gender. Each Init replaces VM with a fresh
 * PersonalDataViewModel copied from the application context's current user. It moves the
 * PropertyChanged subscription to the new instance, so Gender and GenderPlaceHolder are re-raised
 * whenever any VM property changes. Gender resolves VM's gender id to a display name from a list
 * built in the constructor. The choose-gender popup receives VM itself and writes the chosen id
 * into it. Saving validates VM, sends it to the data service, stores the returned user as the
 * current user and closes the page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Jaldazo.Shop;
using Jaldazo.Shop.API.Controllers.Validation;
using Jaldazo.Shop.ViewModels;
using Jaldazo.UtilsStd.Enums;
using Jaldazo.XamarinApp.Core;
using Jaldazo.XamarinApp.Core.Validation;
using Jaldazo.XamarinApp.Enums;
using Jaldazo.XamarinApp.Extensions;
using Jaldazo.XamarinApp.Services;
using Jaldazo.XamarinApp.Utils;

namespace Jaldazo.XamarinApp.ViewModels
{
    public class AccountPersonalDataPageModel : BasePageModel
    {
        /// <summary>
        /// Built into a list once in the constructor; Gender searches it on every read.
        /// </summary>
        private readonly IReadOnlyList<ConfigData<Genera>> _genders;
        private readonly IApplicationContext _applicationContext;
        private readonly PersonalDataViewModelValidator _validator;

        public AccountPersonalDataPageModel(IApplicationContext applicationContext, PersonalDataViewModelValidator validator)
        {
            _genders = PersonalDataViewModel.CreateGenders().ToList();
            _applicationContext = applicationContext;
            _validator = validator;
            HeaderTitle = LanguageService.Translations["AccountPersonalDataModel_Title"];

            ChooseGenderCommand = new AsyncCommand(ExecuteChooseGender);
            SavePersonalDataCommand = new AsyncCommand(ExecuteSavePersonalData);
            DeleteAccountCommand = CommandFactory.CreateNavigationCommand<DeleteAccountPageModel>(this, false, true, null, ETransitionType.SlideFromRight);

            // Subscribes the initial VM; Init moves the subscription to each replacement.
            VM.PropertyChanged += VM_PropertyChanged;
        }

        #region Properties

        private PersonalDataViewModel _vm = new PersonalDataViewModel();
        public PersonalDataViewModel VM
        {
            get => _vm;
            private set
            {
                if (_vm != value)
                {
                    _vm = value;
                    RaisePropertyChanged(nameof(VM));
                }
            }
        }

        /// <summary>
        /// Shows the translated placeholder only while Gender resolves to an empty name, and an
        /// empty string once a gender is shown.
        /// </summary>
        public string GenderPlaceHolder
        {
            get
            {
                if (!String.IsNullOrEmpty(Gender))
                {
                    return string.Empty;
                }

                return App.LanguageService.Translations["AccountPersonalDataModel_GenderPlaceholder"];
            }
        }

        /// <summary>
        /// Example: if VM.Gender matches no entry, FirstOrDefault gives null and ?? turns it into
        /// an empty string, which in turn makes GenderPlaceHolder return the placeholder text.
        /// </summary>
        public string Gender => _genders.FirstOrDefault(g => g.Id == VM.Gender)?.Name ?? String.Empty;

        #endregion

        #region Event-Handling

        public override void Init(object initData)
        {
            //vm needs to be replaced because of painless-reset on page-push
            VM.PropertyChanged -= VM_PropertyChanged;
            // Builds the new VM from the current user, so values saved on an earlier visit
            // reappear.
            VM = GetPersonalDataVM();
            VM.PropertyChanged += VM_PropertyChanged;

            // Raised explicitly because replacing VM does not pass through VM_PropertyChanged.
            RaisePropertyChanged(nameof(Gender));


            base.Init(initData);
            // The registered load only refreshes the title; the user data is already copied above.
            SetupReliablePageLoad(InitData);
        }

        private async Task<bool> InitData()
        {
            HeaderTitle = LanguageService.Translations["AccountPersonalDataModel_Title"];
            return true;
        }

        private PersonalDataViewModel GetPersonalDataVM()
        {
            var vm = new PersonalDataViewModel();

            // With no current user, the VM keeps its default empty values.
            if (_applicationContext.CurrentUser != null)
            {
                vm.Email = _applicationContext.CurrentUser.Email;
                vm.FirstName = _applicationContext.CurrentUser.Forename;
                vm.LastName = _applicationContext.CurrentUser.Name;
                vm.Gender = _applicationContext.CurrentUser.Gender;
            }

            return vm;
        }

        private void VM_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Any property change re-raises both derived properties, because the placeholder
            // depends on Gender.
            RaisePropertyChanged(nameof(Gender));
            RaisePropertyChanged(nameof(GenderPlaceHolder));
        }

        #endregion

        #region Commands

        public ICommand ChooseGenderCommand { get; }

        private async Task<VoidType> ExecuteChooseGender()
        {
            // Passes VM itself. The popup's Apply writes Gender straight into it, which fires
            // VM_PropertyChanged and refreshes the Gender text here.
            await CoreMethods.PushPopupPageModel<ChooseGenderPopupPageModel>(VM);
            return VoidType.Instance;
        }

        public ICommand DeleteAccountCommand { get; }

        public AsyncCommand SavePersonalDataCommand { get; }

        private async Task<VoidType> ExecuteSavePersonalData()
        {
            try
            {
                // Validation runs before any request, so an invalid VM is never sent; its
                // exception lands in one of the catch blocks below.
                _validator.FluentValidateAndThrow(this.VM);
                
                // The returned user replaces CurrentUser, so the next Init copies the saved
                // values.
                _applicationContext.CurrentUser = await _applicationContext.DataService.UpdatePersonalData(this.VM);
                ClearValidationErrors();

                // The page closes only after a successful save; on any exception it stays open.
                await OnPageClose();
            }
            catch (ApiException api)
            {
                // An ApiException is mapped to field validation errors and is also shown as a page
                // error.
                SetValidationErrors(api);
                SetPageError(api);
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
