/*
 * Lets the user select values within one attribute group of a product search filter. Init receives
 * the search navigation and the group as a tuple and builds a list of the group's attributes
 * grouped by name. It also sets the title, the product-count button text and the reset visibility.
 * Each selection change updates the group's filter order, fetches products again, takes the fresh
 * search navigation and group from the result, and rebuilds the list. Closing the page or viewing
 * products pops it and passes the latest search navigation back to the previous page model.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Jaldazo.Shop.ViewModels;
using Jaldazo.Utils.Helpers;
using Jaldazo.XamarinApp.Core;
using Jaldazo.XamarinApp.Utils;
using Xamarin.Forms;

namespace Jaldazo.XamarinApp.ViewModels
{
    public class FilterDetailsPageModel : BasePageModel
    {
        private readonly Services.IApiDataService _api;
        private SearchNavigationAttributeGroup _attributeGroup;
        private SearchNavigationViewModel _searchNavigationViewModel;
        private string _attributeGroupName;
        private string _viewProductsText;
        private bool _resetFilterVisible;
        /// <summary>
        /// Starts non-null so that SyncList on non-iOS platforms has a target on the first call.
        /// </summary>
        private ObservableCollection<GroupedSearchNavigationFilterItem> _attributeList = new ObservableCollection<GroupedSearchNavigationFilterItem>();

        public FilterDetailsPageModel(Services.IApiDataService api)
        {
            _api = api;
            SelectionChangedCommand = new AsyncCommand(ExecuteSelectionChanged);

            ViewAllProductsClickedCommand = new AsyncCommand(ExecuteViewAllProductsClicked);

            ResetFilterClickedCommand = new Command(ExecuteResetFilterClicked);
        }

        public ObservableCollection<GroupedSearchNavigationFilterItem> AttributeList
        {
            get => _attributeList;
            set => SetProperty(ref _attributeList, value);
        }

        public string AttributeGroupName
        {
            get => _attributeGroupName;
            set => SetProperty(ref _attributeGroupName, value);
        }

        public string ViewProductsText
        {
            get => _viewProductsText;
            set => SetProperty(ref _viewProductsText, value);
        }

        public bool ResetFilterVisible
        {
            get => _resetFilterVisible;
            set => SetProperty(ref _resetFilterVisible, value);
        }

        public override async Task<VoidType> OnPageClose()
        {
            await CloseDialog(_searchNavigationViewModel);
            return VoidType.Instance;
        }

        public override void Init(object initData)
        {
            base.Init(initData);
            // Init data must be this tuple type. Anything else gives null here, and the next line
            // throws.
            var initDataSetItem = initData as Tuple<SearchNavigationViewModel, SearchNavigationAttributeGroup>;
            _searchNavigationViewModel = initDataSetItem.Item1;
            _attributeGroup = initDataSetItem.Item2;

            SetAttributeList(_attributeGroup);
            // AttributeGroupName was just set by SetAttributeList, so this must come after that
            // call.
            HeaderTitle = AttributeGroupName;
        }
        
        private void SetAttributeList(SearchNavigationAttributeGroup group)
        {
            AttributeGroupName = group.TranslatedName;
            // Attributes that share a Name collapse into one GroupedSearchNavigationFilterItem,
            // and the items are then sorted by Name.
            var list = group.Attributes
                .GroupBy(attr => attr.Name)
                .Select(attrByName => new GroupedSearchNavigationFilterItem(attrByName))
                .OrderBy(x => x.Name).ToList();
            // On iOS the whole collection is replaced. Elsewhere ListHelper.SyncList updates the
            // existing collection in place, matching items with Equals.
            if (Device.RuntimePlatform == Device.iOS)
                AttributeList = new ObservableCollection<GroupedSearchNavigationFilterItem>(list);
            else
                ListHelper.SyncList(AttributeList, list, (x, y) => x.Equals(y));
            SetState(_searchNavigationViewModel);
        }

        private void SetState(SearchNavigationViewModel searchNavigation)
        {
            CurrentPage.Title = AttributeGroupName;
            // The product count is added in parentheses, e.g. 42 gives the translated text
            // followed by " (42)". A count of 0 leaves the text followed by a single space.
            ViewProductsText = $"{App.LanguageService.Translations["FilterDetailsModel_SetState_ViewProductsText"]} {(searchNavigation?.TotalCount == 0 ? "" : $"({searchNavigation.TotalCount})")}";
            // Reset is offered only while at least one grouped item is selected.
            ResetFilterVisible = AttributeList.Any(x => x.Selected);
        }

        private async Task<VoidType> CloseDialog(object data)
        {
            await CoreMethods.PopPageModel(data, PageIsModal);
            return VoidType.Instance;
        }

        public ICommand SelectionChangedCommand { get; }

        private async Task<VoidType> ExecuteSelectionChanged()
        {
            try
            {
                // The group's selection state decides whether its name is added to or removed from
                // the filter order before the products are fetched.
                if (_attributeGroup.AnySelected)
                {
                    _searchNavigationViewModel.SetAttributeGroupFilterOrder(_attributeGroup.Name);
                }
                else
                {
                    _searchNavigationViewModel.RemoveAttributeGroupFilterOrder(_attributeGroup.Name);
                }
                
                // The request is cancelled when the page disappears. That cancellation is
                // swallowed below, and the current state is kept.
                _searchNavigationViewModel = (await _api.GetProducts(_searchNavigationViewModel,CancellationWhenPageDisappears ,true)).SearchNavigation;

                // The group is looked up by name in the new result. If it is missing, this gives
                // null, and SetAttributeList then throws, which is reported as a page error below.
                _attributeGroup = _searchNavigationViewModel.AttributeGroups.FirstOrDefault(x => x.Name == _attributeGroup.Name);
                
                SetAttributeList(_attributeGroup);
            }
            catch (OperationCanceledException)
            {
            }
            catch (Exception e)
            {
                // Not awaited, so the command finishes without waiting for the error display.
                SetPageError(e);
            }

            return VoidType.Instance;
        }

        public ICommand ViewAllProductsClickedCommand { get; }
        
        private async Task<VoidType> ExecuteViewAllProductsClicked()
        {
            await CloseDialog(_searchNavigationViewModel);
            return VoidType.Instance;
        }

        public ICommand ResetFilterClickedCommand { get; }

        private void ExecuteResetFilterClicked()
        {
            // Clears every attribute in the group, then reuses the selection-changed path to fetch
            // products again and rebuild the list.
            _attributeGroup.Attributes.ForEach(x => x.Selected = false);
            // The command runs only if it reports that it can execute.
            if (SelectionChangedCommand?.CanExecute(null) == true)
                SelectionChangedCommand.Execute(null);
        }
    }
}
