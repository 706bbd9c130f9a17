/*
 * Lets the user pick a country for an address from the countries its address type allows. Init
 * takes the address, the address type and a popup flag, preselects the address's current country
 * and sizes the list to fit its rows. Apply writes the selection back into the address and closes
 * the page. The popup subclass adds only a constructor that passes straight to the base.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Jaldazo.Shop.ViewModels;
using Jaldazo.Utils.Base.Services;
using Jaldazo.Utils.Extensions;
using Jaldazo.XamarinApp.Core;
using Jaldazo.XamarinApp.Utils;
using FreshMvvm;
using Xamarin.Forms;

namespace Jaldazo.XamarinApp.ViewModels
{
    public class ChooseCountryPageModel : BasePageModel
    {
        private AddressBaseViewModel _address;
        private AddressTypeViewModel _addressType;
        /// <summary>
        /// This placeholder applies until Init sets a fixed height from the country count.
        /// </summary>
        private GridLength _itemsHeight = new GridLength(5000, GridUnitType.Star);
        private SelectableCollectionWrapper<ConfigData<string>> _countries = new SelectableCollectionWrapper<ConfigData<string>>();

        public ChooseCountryPageModel(ILanguageService languageService)
        {
            LanguageService = languageService;

            HeaderTitle = LanguageService.Translations["ChooseCountryModel_Title"];

            ApplyCommand = new AsyncCommand(ExecuteApply);
        }

        public ILanguageService LanguageService { get; }

        public GridLength ItemsHeight
        {
            get => _itemsHeight;
            private set => SetProperty(ref _itemsHeight, value);
        }

        public SelectableCollectionWrapper<ConfigData<string>> Countries
        {
            get => _countries;
            private set => SetProperty(ref _countries, value);
        }

        public override void Init(object initData)
        {
            base.Init(initData);

            // The init data must be exactly this boxed tuple; any other type makes the cast throw.
            var data = ((AddressBaseViewModel, AddressTypeViewModel, bool))initData;
            _address = data.Item1;
            _addressType = data.Item2;
            IsInPopupContext = data.Item3;

            Countries = new SelectableCollectionWrapper<ConfigData<string>>(_addressType.Countries);
            // The match is case-insensitive on the country id. If the address's code matches no
            // country, nothing is preselected.
            Countries.SelectedEntity = Countries.FirstOrDefault(c => string.Equals(c.Entity.Id, _address.CountryCode.ToString(), StringComparison.InvariantCultureIgnoreCase))?.Entity;
            // Each row is given 56 units, so 10 countries give a height of 560.
            ItemsHeight = new GridLength(Countries.Count * 56);
        }

        public ICommand ApplyCommand { get; }

        private async Task<VoidType> ExecuteApply()
        {
            var selectedCountry = Countries.SelectedEntity;
            // With no selection, the address keeps its country and the page still closes.
            if (selectedCountry != null)
            {
                _address.SetCountry(selectedCountry);
            }

            await Close();

            return VoidType.Instance;
        }
    }

    public class ChooseCountryPopupPageModel : ChooseCountryPageModel
    {
        public ChooseCountryPopupPageModel(ILanguageService languageService)
            : base (languageService)
        {
        }
    }
}
