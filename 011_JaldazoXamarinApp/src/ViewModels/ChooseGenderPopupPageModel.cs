/*
 * Popup page model for picking a gender into a PersonalDataViewModel passed as initData. Init
 * wraps the gender list in a selectable collection, preselects the entry whose id matches the
 * model's current gender, and sizes the list height from the entry count. Apply writes the
 * selected id back into that same instance and closes the popup, so the caller sees the change
 * through the shared object.
 */
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Jaldazo.Shop.ViewModels;
using Jaldazo.UtilsStd.Enums;
using Jaldazo.Utils.Base.Services;
using Jaldazo.XamarinApp.Core;
using Jaldazo.XamarinApp.Utils;
using Xamarin.Forms;

namespace Jaldazo.XamarinApp.ViewModels
{
    public class ChooseGenderPopupPageModel : BasePageModel
    {
        private PersonalDataViewModel _personalDataVM;

        public ChooseGenderPopupPageModel(ILanguageService languageService)
        {
            LanguageService = languageService;
            // Also sets LanguageService on the ViewModelBase type itself, not only on this
            // instance.
            ViewModelBase.LanguageService = LanguageService;

            HeaderTitle = LanguageService.Translations["ChooseGenderPopupModel_Title"];

            ApplyCommand = new AsyncCommand(ExecuteApply);
            IsInPopupContext = true;
        }

        public ILanguageService LanguageService { get; }

        #region Properties

        private SelectableCollectionWrapper<ConfigData<Genera>> _genders = new SelectableCollectionWrapper<ConfigData<Genera>>();
        public SelectableCollectionWrapper<ConfigData<Genera>> Genders
        {
            get => _genders;
            private set => SetProperty(ref _genders, value);
        }

        /// <summary>
        /// Initial star-sized height; Init replaces it with a fixed height.
        /// </summary>
        private GridLength _itemsHeight = new GridLength(5000, GridUnitType.Star);
        public GridLength ItemsHeight
        {
            get => _itemsHeight;
            private set => SetProperty(ref _itemsHeight, value);
        }

        #endregion

        #region Event-Handling

        public override void Init(object initData)
        {
            base.Init(initData);

            // The cast requires a PersonalDataViewModel; any other type throws. A null initData
            // passes the cast but fails on the Gender read below.
            this._personalDataVM = (PersonalDataViewModel)initData;

            Genders = new SelectableCollectionWrapper<ConfigData<Genera>>(PersonalDataViewModel.CreateGenders());
            // FirstOrDefault yields null when no entry matches, leaving nothing selected.
            Genders.SelectedEntity = Genders.FirstOrDefault(current => current.Entity.Id == this._personalDataVM.Gender)?.Entity;
            // Height is 56 per entry, for example 3 entries give 168.
            ItemsHeight = new GridLength(Genders.Count * 56);

            SetupReliablePageLoad(async () => await InitData());
        }

        private async Task<bool> InitData()
        {
            HeaderTitle = LanguageService.Translations["ChooseGenderPopupModel_Title"];

            return true;
        }

        #endregion

        #region Commands

        public ICommand ApplyCommand { get; }

        private async Task<VoidType> ExecuteApply()
        {
            var gender = this.Genders.SelectedEntity;
            // Without a selection, the gender is left unchanged, but the popup still closes.
            if (gender != null)
            {
                this._personalDataVM.Gender = gender.Id;
            }
            
            await this.Close();
            return VoidType.Instance;
        }

        #endregion
    }
}
