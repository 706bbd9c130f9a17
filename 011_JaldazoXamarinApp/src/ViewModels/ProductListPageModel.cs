/*
 * Drives a product grid that shows products two per row, loads pages of results from the data
 * service and appends more as the list nears its end. Init turns the incoming navigation data into
 * a SearchNavigationViewModel and registers a reliable-load callback that calls LoadData.
 * ReverseInit, which the sort popup calls, reloads from offset zero, and ItemTresholdReached
 * fetches the next page. LoadData keeps the shared state: _searchNavigationModel holds the latest
 * search with its Offset moved past the loaded products, and ItemThreasholdCount is 8 only after a
 * full page, which allows paging.
 */
using System.Windows.Input;
using FreshMvvm;
using Jaldazo.XamarinApp.Utils;
using Jaldazo.XamarinApp.Enums;
using Jaldazo.XamarinApp.Core;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Threading.Tasks;
using System;
using Jaldazo.Shop.ViewModels;
using System.Linq;
using Jaldazo.XamarinApp.Services;
using Jaldazo.XamarinApp.Extensions;
using Xamarin.Forms;

namespace Jaldazo.XamarinApp.ViewModels
{
    public class ProductListPageModel : BasePageModel, ISearchNavigation
    {
		/// <summary>
		/// Set once a reload or a paging load has started, so that the reliable-load callback
		/// afterwards returns true without loading the first page again.
		/// </summary>
		private bool _shouldNotTryReliablePageLoadAgain;

		#region ISearchNavigation

		/// <summary>
		/// Replaced by every LoadData with the search navigation the service returned. Its Offset
		/// already points past the products loaded so far. It is also pushed to FilterPageModel and
		/// read by SortPageModel through ISearchNavigation.
		/// </summary>
		private SearchNavigationViewModel _searchNavigationModel;
		public SearchNavigationViewModel SearchNavigation
		{
			get { return _searchNavigationModel; }
		}
		#endregion



		private readonly IApiDataService _dataService;

		/// <summary>
		/// The list of all products.
		/// </summary>
		private ObservableCollection<TwoProductViewModel> _productList = new ObservableCollection<TwoProductViewModel>();

		public ProductListPageModel(IApiDataService dataService)
		{
			_dataService = dataService;

			ProductTapped = CommandFactory.CreateNavigationCommand<ProductDetailPageModel>(this);

			// Eight placeholders make four rows of two. They stay until the first LoadData with
			// offset zero replaces the collection.
			ProductList = new ObservableCollection<TwoProductViewModel>(CreateDummmies(8));
			ItemTresholdReached = new AsyncCommand(ExecuteItemTresholdReached);


			FilterTappedCommand = new AsyncCommand(async () =>
			{
				await this.CoreMethods.PushPageModel<FilterPageModel>(_searchNavigationModel);
			});

			SortingTappedCommand = new AsyncCommand(async () =>
		{
				await this.CoreMethods.PushPopupPageModel<SortPageModel>(this, true);
		});

		}

        /// <summary>
        /// Only a SearchNavigationViewModel triggers a reload, and any other data is ignored.
        /// Setting Offset to 0 makes LoadData treat this as a first load, so it replaces
        /// ProductList instead of appending. Because the method is async void, its failures are
        /// caught here: cancellation is silent and other errors go to SetPageError.
        /// </summary>
        public async override void ReverseInit(object data)
		{
			SearchNavigationViewModel searchViewModel = data as SearchNavigationViewModel;
			if (searchViewModel != null)
			{
				// before reloading from top, set offset to 0;
				searchViewModel.Offset = 0;
				try
				{
					_shouldNotTryReliablePageLoadAgain = true;
					await LoadData(searchViewModel);
					// Uses the navigation LoadData just stored, not the one passed in, so the
					// badge reflects what the service returned.
					SetupBadge(this.SearchNavigation);
				}
				catch(OperationCanceledException)
				{ }
				catch(Exception ex)
				{
					BasePageModel.SetPageError(ex);
				}
			}
		}

		/// <summary>
		/// Adds up SelectedCount over all attribute groups. For example, groups with 2 and 1
		/// selections give "3", and no selections give null. Any exception is swallowed and leaves
		/// the previous badge values in place.
		/// </summary>
		private void SetupBadge(SearchNavigationViewModel nav)
		{
			try
			{
				var selecteds = nav.AttributeGroups.Where(x => x.AnySelected).Select(x => x.TranslatedName).ToList();
				int count = nav.AttributeGroups.Sum(item => item.SelectedCount);
				TotalFiltersCount = count > 0 ? count.ToString() : null;
				FilterBadgeText = TotalFiltersCount;
			}
			catch (Exception ex)
			{
			}
		}

		public string TotalFiltersCount
		{
			get { return _totalFiltersCount; }
			set { SetProperty(ref _totalFiltersCount, value); }
		}

		public string FiltersText
		{
			get { return _filtersText; }
			set { SetProperty(ref _filtersText, value); }
		}


		public IncentiveViewModel IncentiveVM { get; set; }

		/// <summary>
		/// Pairs placeholders into rows. An even count fills every row, so 8 gives 4 rows. An odd
		/// count leaves the last row with only LeftProduct, so 3 gives 2 rows, the second half
		/// empty.
		/// </summary>
		public List<TwoProductViewModel> CreateDummmies(int count)
		{
			var items = new List<TwoProductViewModel>();

			TwoProductViewModel item = null;

			for (int i = 0; i < count; i++)
			{
				if (item == null)
				{
					item = new TwoProductViewModel();
					item.LeftProduct = new ProductViewModel
					{
						ImageUrl = "PlaceHolder170",
						IsDummy = true,
					};
				}
				else
				{
					item.RightProduct = new ProductViewModel
					{
						ImageUrl = "PlaceHolder170",
						IsDummy = true,
					};
					items.Add(item);
					item = null;
				}
			}
			if (item != null)
			{
				items.Add(item);
			}
			return items;
		}

		/// <summary>
		/// The list of all products.
		/// </summary>
		public ObservableCollection<TwoProductViewModel> ProductList
		{
			get { return _productList; }
			set { SetProperty(ref _productList, value); }
		}

		private ProductViewModel _selectedItem = null;

		public ProductViewModel SelectedItem
		{
			get { return _selectedItem; }
			set { SetProperty(ref _selectedItem, value); }
		}


		private bool _initFirst = true;
		/// <summary>
		/// Null data defaults to the category menu item with Id 27. A ProductListViewModel is shown
		/// directly and returns before any reliable-load callback is registered. Otherwise the
		/// search comes from a search-result NavigationBase, or from an INavigatable, whose menu
		/// text also sets the header. A SearchNavigationViewModel passed directly wins over both.
		/// If nothing matches, searchViewModel stays null. An IncentiveViewModel is stored
		/// whichever branch runs.
		/// </summary>
		public override async void Init(object initData)

		{
			SearchNavigationViewModel searchViewModel = null;

			if (initData == null)
				initData = new MenuItemViewModel { Id = 27, ReferenceType = ReferenceTypeEnum.Category};
			var incentiveViewModel = initData as IncentiveViewModel;
			if (incentiveViewModel != null)
			{
				IncentiveVM = incentiveViewModel;
			}

			var productListViewModel = initData as ProductListViewModel;
			if (productListViewModel != null)
			{
				await LoadData(productListViewModel.SearchNavigation, productListViewModel);
				return;
			}

			var navBase = initData as NavigationBase;
			if (navBase != null && navBase.ReferenceType == ReferenceTypeEnum.Searchresult)
			{
				// initData should contain the searchviewmodel in this case
				searchViewModel = navBase.SearchNavigation;
			}
			else if (initData is INavigatable)
			{
				var naviVM = initData as INavigatable;
				searchViewModel = GetSearchNavigatinViewModel(naviVM);

				var menuItem = naviVM as MenuItemViewModel;
				if (menuItem != null)
				{
					HeaderTitle = menuItem.Text;
				}
			}

			if (initData is SearchNavigationViewModel)
			{
				searchViewModel = initData as SearchNavigationViewModel;
			}

			// The callback returns true once loaded or when another load already ran, and false
			// after cancellation or after reporting any other error. LoadData runs on the main
			// thread because it replaces bound collections.
			SetupReliablePageLoad(async () =>
			{
				try
				{
					if (_shouldNotTryReliablePageLoadAgain)
						return true;
					await Device.InvokeOnMainThreadAsync(() => LoadData(searchViewModel));
					return true;
				}
				catch(OperationCanceledException)
				{
					return false;
				}
				catch(Exception ex)
				{
					await BasePageModel.SetPageError(ex);
				}
				return false;
			});
		}

		/// <summary>
		/// An Offset of zero marks a first load, which replaces the list and may set the header.
		/// Any other Offset appends a page.
		/// </summary>
		private async Task LoadData(SearchNavigationViewModel nav, ProductListViewModel preloadedList =  null)
		{
			// Reset first so threshold events during the request cannot start another page load.
			ItemThreasholdCount = 0;
			bool firstLoad = nav.Offset == 0;

			var selecteds = nav.AttributeGroups.Where(x => x.AnySelected).Select(x => x.TranslatedName).ToList();
			int count = nav.AttributeGroups.Sum(item => item.SelectedCount);
			TotalFiltersCount = count > 0 ? count.ToString() : null;

			ProductListViewModel list = null;
			if (preloadedList != null)
			{
				list = preloadedList;
				// A preloaded list always counts as a full page, so paging stays enabled.
				ItemThreasholdCount = 8;
			}
			else
			{
				list = await _dataService.GetProducts(nav, CancellationWhenPageDisappears);
				// A short page means the end of the results. For example, with Limit 20, 13
				// products set the count to 0, while 20 products set it to 8.
				if (list.Products.Count < list.SearchNavigation.Limit)
				{
					ItemThreasholdCount = 0;
				}
				else
				{
					ItemThreasholdCount = 8;
				}
			}

			if (list != null)
			{
				if (count > 0)
				{
					// The count shown is the number of products in this page only, followed by the
					// selected group names joined with commas.
					FiltersText = string.Format(App.LanguageService.Translations["ProductListModel_LoadData_FiltersText"], list.Products.Count,
	selecteds.Join(','));
				}
				else
				{
					FiltersText = null;
				}

				if (firstLoad)
				{
					if (list.HeaderBarImage != null)
					{
						HeaderImage = list.HeaderBarImage;
					}
					else if (list.HeaderBarText != null)
					{
						HeaderTitle = list.HeaderBarText;
					}
				}

				// first transform products into TwoProductViewModels
				var twoList = new List<TwoProductViewModel>(); ;
				TwoProductViewModel item = null;
				foreach (var prod in list.Products)
				{
					if (item == null)
					{
						item = new TwoProductViewModel();
						item.LeftProduct = prod;
					}
					else{
						item.RightProduct = prod;
						twoList.Add(item);
						item = null;
					}
				}
				if (item != null)
				{
					twoList.Add(item);
				}

				// A first load swaps in a new collection. Later pages are added one row at a time,
				// which keeps the existing rows bound.
				if (firstLoad)
				{
					ProductList = new ObservableCollection<TwoProductViewModel>(twoList);
				}
				else
				{
					foreach (var prod in twoList)
					{
						ProductList.Add(prod);
					}
				}
				_searchNavigationModel = list.SearchNavigation;
				// Moves the offset forward for the next request. For example, offset 20 plus 20
				// received products gives 40.
				_searchNavigationModel.Offset += list.Products.Count;
			}
		}

		public ICommand ItemTresholdReached { get; }

		/// <summary>
		/// Runs only when a search exists and the last page was full. Setting the count to 0 before
		/// loading stops repeated threshold events from starting parallel loads. LoadData sets it
		/// back to 8 if another full page arrives.
		/// </summary>
		private async Task ExecuteItemTresholdReached()
		{
			if (_searchNavigationModel != null && ItemThreasholdCount > 0)
			{
				ItemThreasholdCount = 0;
				try
				{
					_shouldNotTryReliablePageLoadAgain = true;
					await LoadData(_searchNavigationModel);
				}
				catch(OperationCanceledException)
				{
				}
				catch(Exception ex)
				{
					BasePageModel.SetPageError(ex);
				}
			}
		}






		public ICommand ProductTapped { get; }

		public ICommand SortingTappedCommand { get; }

		private async Task ExecuteSortingTapped()
		{
			await this.CoreMethods.PushPopupPageModel<SortPageModel>(this, true);
		}


		public ICommand FilterTappedCommand { get; }



		private int _itemThreasholdCount;
		/// <summary>
		/// Threshold handed to the list view. 0 means no more pages are requested.
		/// </summary>
		public int ItemThreasholdCount
		{
			get { return _itemThreasholdCount; }
			set { SetProperty(ref _itemThreasholdCount, value); }
		}

		private string _totalFiltersCount;

		private string _filtersText;
	}
}
