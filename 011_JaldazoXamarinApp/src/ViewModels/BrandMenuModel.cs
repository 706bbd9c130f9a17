/*
 * Shows the brand menu as named groups of menu items that the user can filter by a typed prefix.
 * Each BrandGroupViewModel keeps its full item list and rebuilds its visible contents whenever a
 * filter is applied. BrandMenuPageModel builds these groups in one of two ways: from the children
 * of a menu item passed to Init, or by loading the whole menu from the data service and taking the
 * first entry of reference type Brand. Both search commands apply the same text to every group and
 * then raise SearchStartedEvent with it.
 */
using Jaldazo.Shop.ViewModels;
using Jaldazo.Utils.Extensions;
using Jaldazo.XamarinApp.Core;
using Jaldazo.XamarinApp.Services;
using Jaldazo.XamarinApp.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace Jaldazo.XamarinApp.ViewModels
{
    public class BrandGroupViewModel : System.Collections.ObjectModel.ObservableCollection<MenuItemViewModel>
    {
        /// <summary>
        /// Holds every item in the group, because the group itself only holds the visible subset
        /// and Clear would otherwise lose the filtered-out items.
        /// </summary>
        private readonly List<MenuItemViewModel> _allChildren;

        public string Name { get; }
        public string ShortName { get; }

        public BrandGroupViewModel(MenuItemGroupViewModel vm)
            : base(vm)
        {
            _allChildren = vm;

            Name = vm.Name;
            ShortName = vm.ShortName;
        }

        /// <summary>
        /// Rebuilds the visible items from _allChildren and keeps those whose Text starts with
        /// searchText, ignoring case. For example, "al" keeps "Alpha" and "ALTO" and drops "Beta".
        /// Null, empty or whitespace-only text restores the full list.
        /// </summary>
        public void FilterChildren(string searchText)
        {
            this.Clear();
            if (string.IsNullOrWhiteSpace(searchText) == false)
            {
                this.AddRange(_allChildren.Where(x => x.Text.StartsWith(searchText, StringComparison.OrdinalIgnoreCase)));
            }
            else
            {
                this.AddRange(_allChildren);
            }
        }

        public override string ToString()
        {
            return Name;
        }

    }

    public class BrandMenuPageModel : BasePageModel
    {
        private readonly IApiDataService _service;

        public ICommand MenuClicked { get; protected set; }

        public BrandMenuPageModel(IApiDataService dataService)
        {
            this._service = dataService;


            MenuClicked = new AsyncCommand<MenuItemViewModel>(async (MenuItemViewModel menu) => await ItemTapped(menu));


            SearchCommand = new AsyncCommand<object>(ExecuteSearch);
            SearchTextChangedCommand = new Command<object>(ExecuteSearchTextChanged);
        }
        public event EventHandler<string> SearchStartedEvent;
        /// <summary>
        /// Filtering runs synchronously, so the method returns an already completed task to fit the
        /// AsyncCommand signature.
        /// </summary>
        private Task<VoidType> ExecuteSearch(object obj)
        {
            string searchText = obj.ToString();
            Groups.ForEach((grp) => grp.FilterChildren(searchText));

            if (searchText != null)
            {
                SearchStartedEvent?.Invoke(this, searchText);
            }
            return Task.FromResult(VoidType.Instance);
        }
        private void ExecuteSearchTextChanged(object obj)
        {
            string searchText = obj.ToString();
            // The null-conditional lets this run while Groups has not been built yet.
            Groups?.ForEach((grp) => grp.FilterChildren(searchText));

            if (searchText != null)
            {
                SearchStartedEvent?.Invoke(this, searchText);
            }
        }

        private IList<BrandGroupViewModel> _groups;
        public IList<BrandGroupViewModel> Groups
        {
            get { return _groups; }
            set { SetProperty(ref _groups, value); }
        }

        /// <summary>
        /// Assigned together with Groups whenever groups are built, so both hold the same list.
        /// </summary>
        private IList<BrandGroupViewModel> _allGroups = new List<BrandGroupViewModel>();

        /// <summary>
        /// With null init data the menu is loaded from the service, and page-load handling is left
        /// to SetupReliablePageLoad. Otherwise the data must be a MenuItemViewModel. Any other
        /// object, or a menu without children, leaves Groups unset.
        /// </summary>
        public override void Init(object initData)
        {
            if (initData == null)
            {
                this.SetupReliablePageLoad(this.LoadMenu);
            }
            else
            {
                var menu = initData as MenuItemViewModel;

                if (menu?.Children != null)
                {
                    _allGroups = Groups = MenuItemGroupViewModel.Create(menu.Children).Select(vm => new BrandGroupViewModel(vm)).ToList();
                }
            }
        }

        /// <summary>
        /// Returns true even when no Brand menu exists, which leaves Groups unchanged. A
        /// cancellation, such as the page disappearing, returns false without reporting an error.
        /// Any other exception is shown through SetPageError and also returns false.
        /// </summary>
        private async Task<bool> LoadMenu()
        {

            try
            {

                MenuItemViewModel menu = (await _service.GetMenu(CancellationWhenPageDisappears)).FirstOrDefault(x => x.ReferenceType == ReferenceTypeEnum.Brand);

                if (menu?.Children != null)
                {
                    _allGroups = Groups = MenuItemGroupViewModel.Create(menu.Children).Select(vm => new BrandGroupViewModel(vm)).ToList();
                }

                return true;
            }
            catch (OperationCanceledException)
            {
                return false;
            }
            catch (Exception ex)
            {

                await SetPageError(ex);
                return false;
            }
        }
    }
}
