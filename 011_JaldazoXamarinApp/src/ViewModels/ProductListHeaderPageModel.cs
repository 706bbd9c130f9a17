/*
 * Drives a paged product list: placeholder rows show until the first page arrives, pages come from
 * the application context's data service, and more pages are appended when the list reports its
 * item threshold. Init works out a search navigation from whatever object it receives and
 * registers a page load through SetupReliablePageLoad, while ReverseInit reloads from offset zero
 * when a pushed page returns a SearchNavigationViewModel. The stored search navigation is shared
 * state: each load replaces it and advances its Offset by the products received, and the next page
 * request starts from that offset. A flag set by any direct load makes later runs of the
 * registered loader return without loading.
 */
namespace Jaldazo.XamarinApp.ViewModels
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Windows.Input;
    using Jaldazo.Shop.ViewModels;
    using Jaldazo.Shop.ViewModels.Ui;
    using FreshMvvm;
    using Xamarin.Forms;
    using Jaldazo.XamarinApp.Core;
    using Jaldazo.XamarinApp.Extensions;
    using Jaldazo.XamarinApp.Utils;

    public class ProductListHeaderPageModel : BasePageModel, ISearchNavigation
    {
        private readonly IApplicationContext _applicationContext;

        private ObservableCollection<RowControlBaseViewModel> _rows;
        private ObservableCollection<RowControlBaseViewModel> _firstRows;
        private ObservableCollection<RowControlBaseViewModel> _headerRows;

        private SearchNavigationViewModel _searchNavigationModel;

        /// <summary>
        /// Zero means no further page is expected; a positive value lets ExecuteItemTresholdReached
        /// request the next page.
        /// </summary>
        private int _itemThreasholdCount;

        private string _brandName = "Default";
        private string _totalFiltersCount;
        private string _filtersText;

        /// <summary>
        /// Once true, every later run of the registered loader in SetupReliableLoadData returns
        /// true without loading.
        /// </summary>
        private bool _shouldNotTryReliablePageLoadAgain;

        private bool _noHeader;
        private bool _noFilterBar;

        public ProductListHeaderPageModel(IApplicationContext applicationContext)
        {
            this._applicationContext = applicationContext;
            // Eight placeholders pair into four two-product rows, with a filter control in front,
            // giving five rows.
            this.FirstRows = new ObservableCollection<RowControlBaseViewModel>(CreateDummmies(8));
            this.ItemTresholdReached = new Command(async () => await this.ExecuteItemTresholdReached());

            this.FilterTappedCommand = new AsyncCommand(this.ExecuteFilterTapped);
            this.SortingTappedCommand = new AsyncCommand(this.ExecuteSortingTapped);
        }


        public SearchNavigationViewModel SearchNavigation => this._searchNavigationModel;

        public ObservableCollection<RowControlBaseViewModel> Rows { get => this._rows; set => this.SetProperty(ref this._rows, value); }
        public ObservableCollection<RowControlBaseViewModel> FirstRows { get => this._firstRows; set => this.SetProperty(ref this._firstRows, value); }

        public ObservableCollection<RowControlBaseViewModel> HeaderRows { get => this._headerRows; set => this.SetProperty(ref this._headerRows, value); }

        public string TotalFiltersCount { get => this._totalFiltersCount; set => this.SetProperty(ref this._totalFiltersCount, value); }

        public string FiltersText { get => this._filtersText; set => this.SetProperty(ref this._filtersText, value); }

        public bool NoHeader { get => this._noHeader; set => this.SetProperty(ref this._noHeader, value); }

        public bool NoFilterBar { get => this._noFilterBar; set => this.SetProperty(ref this._noFilterBar, value); }

        public bool Initialized { get; set; }

        public int ItemThreasholdCount { get => this._itemThreasholdCount; set => this.SetProperty(ref this._itemThreasholdCount, value); }

        public string BrandName { get => this._brandName; set => this.SetProperty(ref this._brandName, value); }
        public ICommand ItemTresholdReached { get; }

        async Task<VoidType> ExecuteItemTresholdReached()
        {
            // Needs a search navigation from an earlier load and a positive threshold; otherwise
            // the event does nothing.
            if (this._searchNavigationModel != null && this.ItemThreasholdCount > 0)
            {
                // Zeroed before the await so a second threshold event during the load finds zero
                // and starts nothing; LoadData sets it again from the new page.
                this.ItemThreasholdCount = 0;

                try
                {
                    // Stops the registered loader from running its own load after this one.
                    this._shouldNotTryReliablePageLoadAgain = true;
                    await this.LoadData(this._searchNavigationModel, null);
                }
                catch (OperationCanceledException)
                {
                }
                catch (Exception ex)
                {
                    // Cancellation is ignored above; any other failure is shown as a page error.
                    await BasePageModel.SetPageError(ex, "OK", null, null);
                }
            }

            return VoidType.Instance;
        }

        async Task<VoidType> ExecuteSortingTapped()
        {
            // The sort popup receives this page model itself as its data.
            await this.CoreMethods.PushPopupPageModel<SortPageModel>(this, true);
            return VoidType.Instance;
        }

        async Task<VoidType> ExecuteFilterTapped()
        {
            // The filter page receives the current search navigation, pushed non-modal and
            // animated.
            await this.CoreMethods.PushPageModel<FilterPageModel>(this._searchNavigationModel, false, true);
            return VoidType.Instance;
        }

        /// <summary>
        /// Pairs placeholder products into two-product rows; with an odd count the last row has
        /// only a left product, e.g. 3 gives one full row and one half row, then the filter control
        /// is added at index 0.
        /// </summary>
        private static List<RowControlBaseViewModel> CreateDummmies(int count)
        {
            List<RowControlBaseViewModel> dummies = new List<RowControlBaseViewModel>();
            TwoProductViewModel twoPod = null;

            for (int i = 0; i < count; i++)
            {
                if (twoPod == null)
                {
                    twoPod = new TwoProductViewModel();
                    twoPod.LeftProduct = new ProductViewModel()
                    {
                        ImageUrl = "PlaceHolder170",
                        IsDummy = true,
                    };
                }
                else
                {
                    twoPod.RightProduct = new ProductViewModel()
                    {
                        ImageUrl = "PlaceHolder170",
                        IsDummy = true,
                    };
                    dummies.Add(twoPod);
                    twoPod = null;
                }
            }

            // Keeps the half-filled row left by an odd count.
            if (twoPod != null)
            {
                dummies.Add(twoPod);
            }

            dummies.Insert(0, new FilterControlViewModel());
            return dummies;
        }

        /// <summary>
        /// Offset is reset to 0 so LoadData treats the returned search as a first load and replaces
        /// the rows rather than appending to them.
        /// </summary>
        public async override void ReverseInit(object data)
        {
            if (data is SearchNavigationViewModel search)
            {
                search.Offset = 0;

                try
                {
                    this._shouldNotTryReliablePageLoadAgain = true;
                    await this.LoadData(search, null);

                    if (this.SearchNavigation != null)
                    {
                        // The filter badge is only refreshed on this path, after the reload has
                        // stored the new search navigation.
                        this.SetupBadge(this.SearchNavigation);
                    }
                }
                catch (OperationCanceledException)
                {
                }
                catch (Exception ex)
                {
                    await BasePageModel.SetPageError(ex, "OK", null, null);
                }
            }
        }

        /// <summary>
        /// Only the one fixed id changes the brand name and shows the top black line; other ids
        /// leave the defaults.
        /// </summary>
        private void CheckForChanelBrand(string brandId)
        {
            if (brandId == "8060") // Must match the id/queryId in navigationsettings.json for Chanel
            {
                this.BrandName = "Chanel";
                this.IsTopBlackLineVisible = true;
            }
        }

        public override void Init(object initData)
        {
            SearchNavigationViewModel pageSearchNavigation = null;

            // With no data, the page falls back to the category menu item with Id 27.
            if (initData == null)
            {
                initData = new MenuItemViewModel()
                {
                    Id = 27,
                    ReferenceType = ReferenceTypeEnum.Category
                };
            }

            // A header page that is already loaded is passed on, so LoadData uses it instead of
            // fetching.
            if (initData is HeaderPageViewModel header)
            {
                this.CheckForChanelBrand(header.SearchNavigation.Query);
                this.SetupReliableLoadData(header.SearchNavigation, header);
                return;
            }
            else if (initData is NavigationBase nav && nav.Parameters != null)
            {
                // Header rows come from the "HB" image and "HT" text parameters; a first load that
                // returns HeaderItems replaces them.
                this.HeaderRows = new ObservableCollection<RowControlBaseViewModel>();
                if (nav.Parameters.ContainsKey("HB"))
                {
                    HeaderRows.Add(new ImageViewModel
                    {
                        ImageUrl = nav.Parameters["HB"].ToString(),
                        UniqueName = "CatHeaderImage",
                        Height = 150,
                    });
                }
                if (nav.Parameters.ContainsKey("HT"))
                {
                    HeaderRows.Add(new MultiLineTextViewModel
                    {
                        UniqueName = "CatHeaderText",
                        TruncatedTextOverride = nav.Parameters["HT"].ToString(),
                        MaxLines = 4,
                    });
                    // An empty button list is added only together with the header text.
                    HeaderRows.Add(new ButtonListViewModel() { Buttons = new List<NavigationBase>() });
                }

                RowControlBaseViewModel.UpdateIsFirst(HeaderRows);
            }

            // A product search result carries its own search navigation.
            if (initData is NavigationBase nb && nb.ReferenceType == ReferenceTypeEnum.ProductSearchResult)
            {
                pageSearchNavigation = nb.SearchNavigation;
            }
            else if (initData is INavigatable nbp) // Try to find navigation data from any navigable object
            {
                // Other navigable objects are asked for their search navigation; a menu item also
                // supplies the header title and is checked for the brand id.
                pageSearchNavigation = GetSearchNavigatinViewModel(nbp);

                if (nbp is MenuItemViewModel menuItem)// Try to show category in header.
                {
                    this.HeaderTitle = menuItem.Text;
                    this.CheckForChanelBrand(menuItem.Id.ToString());
                }

            }

            // A search navigation given directly is used as is.
            if (initData is SearchNavigationViewModel svm)
            {
                pageSearchNavigation = svm;
            }

            this.SetupReliableLoadData(pageSearchNavigation);
        }

        /// <summary>
        /// Setup the immutable task that will setup and continously retry to get the active navigation page searched for
        /// </summary>
        private void SetupReliableLoadData(SearchNavigationViewModel searchViewModel, HeaderPageViewModel headerPageModel = null)
        {
            // Each attempt runs on the main thread, as it changes bound rows, and checks the skip
            // flag afresh, so a flag set between retries takes effect.
            Task<bool> productListTask() => Device.InvokeOnMainThreadAsync(async () =>
            {
                // The flag is read on each run, so a direct load that finished earlier makes this
                // run succeed without loading.
                if (this._shouldNotTryReliablePageLoadAgain)
                {
                    return true;
                }

                return await this.LoadData(searchViewModel, headerPageModel);
            });

            this.SetupReliablePageLoad(async () =>
            {
                try
                {
                    // The load task is handed to Connectivity.RepeatableDataLoad together with
                    // this page model; an exception is shown as a page error and reported as
                    // false.
                    return await Connectivity.RepeatableDataLoad(this, productListTask);
                }
                catch (Exception ex)
                {
                    await BasePageModel.SetPageError(ex, "OK", null, null);
                    return false;
                }
            });
        }

        /// <summary>
        /// Sums SelectedCount over all attribute groups, e.g. groups with 2 and 1 selected give
        /// "3"; a total of zero sets the badge text to null. Any exception is swallowed and leaves
        /// the badge unchanged.
        /// </summary>
        private void SetupBadge(SearchNavigationViewModel nav)
        {
            try
            {
                var filters = nav.AttributeGroups.Where(x => x.AnySelected)
                                               .Select(x => x.TranslatedName)
                                               .ToList();

                // Badge specs say to include price slider, see SearchNavigationAttributeGroup.SetupPriceSlider()
                var total = nav.AttributeGroups.Sum(item => item.SelectedCount);
                this.TotalFiltersCount = total > 0 ? total.ToString() : null;
                this.FilterBadgeText = this.TotalFiltersCount;
            }
            catch { }
        }

        private async Task<bool> LoadData(SearchNavigationViewModel nav, HeaderPageViewModel headerPageViewModel)
        {
            this.ItemThreasholdCount = 0;
            // Read before anything else changes, since only an offset of zero counts as a first
            // load.
            bool firstLoad = nav.Offset == 0;

            if (headerPageViewModel != null)
            {
                // A preloaded header page always enables the threshold, so scrolling requests the
                // next page.
                this.ItemThreasholdCount = JaldazoApplicationSettings.ProductRemainingItemsThreshold;
            }
            else
            {
                headerPageViewModel = await this._applicationContext.DataService.GetProductListHeaderPageViewModel(nav, this.CancellationWhenPageDisappears);
                // Fewer products than the requested Limit means the last page, e.g. Limit 20 with
                // 7 products sets the threshold to 0 and stops further paging.
                this.ItemThreasholdCount = GetProductsCount(headerPageViewModel.Items) < headerPageViewModel.SearchNavigation.Limit ? 0 : JaldazoApplicationSettings.ProductRemainingItemsThreshold;
            }

            if (firstLoad)
            {
                if (headerPageViewModel.HeaderImage != null)
                {
                    this.HeaderImage = headerPageViewModel.HeaderImage;
                }
                else if (headerPageViewModel.HeaderText != null)
                {
                    this.HeaderTitle = headerPageViewModel.HeaderText;
                }

                // Either flag from the data service hides the filter bar.
                var noFilters = headerPageViewModel.NoFilterBar || headerPageViewModel.NoResults;
                if (headerPageViewModel.HeaderItems != null)
                {
                    this.HeaderRows = new ObservableCollection<RowControlBaseViewModel>(headerPageViewModel.HeaderItems);

                    // The filter control row is inserted only when header items exist and filters
                    // are allowed.
                    if (!noFilters)
                    {
                        headerPageViewModel.Items.Insert(0, new FilterControlViewModel());
                    }
                }

                if (noFilters)
                {
                    this.NoFilterBar = true;
                    this.NoHeader = false;
                }

                // The header counts as absent when there are no header rows, whether they came
                // from Init or from this load.
                this.NoHeader = this.HeaderRows == null || !this.HeaderRows.Any();

                if (headerPageViewModel.NoResults)
                {
                    // Inserted after the filter control, so the no-results row comes first.
                    headerPageViewModel.Items.Insert(0, new NoResultsFoundViewModel(nav.Query));
                }

                // Finds the index of the last row that is not a two-product row; e.g. [filter,
                // two, two, banner, two] gives 3. With only two-product rows it stays 0.
                var firstLoadItemsCount = 0;
                for (int i = 0; i < headerPageViewModel.Items.Count; i++)
                {
                    if (!(headerPageViewModel.Items[i] is TwoProductViewModel))
                    {
                        firstLoadItemsCount = i;
                    }
                }

                // Everything up to and including that row goes to FirstRows, e.g. the first four
                // rows above, and the remaining product rows go to Rows.
                var firstItems = headerPageViewModel.Items.Take(firstLoadItemsCount + 1).ToList();
                var secondItems = headerPageViewModel.Items.Skip(firstLoadItemsCount + 1).ToList();

                this.FirstRows = new ObservableCollection<RowControlBaseViewModel>(firstItems);
                this.Rows = new ObservableCollection<RowControlBaseViewModel>(secondItems);

                this.Initialized = true;
            }
            else
            {
                // Later pages are only appended to Rows; FirstRows and the header are left as they
                // were.
                foreach (RowControlBaseViewModel item in headerPageViewModel.Items)
                {
                    this.Rows.Add(item);
                }
            }

            this._searchNavigationModel = headerPageViewModel.SearchNavigation;
            // Advances the offset by the products on this page, e.g. offset 20 plus ten
            // two-product rows gives 40, so the next request continues after them.
            this._searchNavigationModel.Offset = this._searchNavigationModel.Offset + GetProductsCount(headerPageViewModel.Items);

            RowControlBaseViewModel.UpdateIsFirst(this.HeaderRows);
            return true;
        }

        /// <summary>
        /// Counts two for each two-product row and one for each single product; other rows count
        /// zero, and null input gives zero.
        /// </summary>
        private static int GetProductsCount(IEnumerable<RowControlBaseViewModel> controls)
        {
            if (controls != null)
            {
                var twoProductRows = controls.OfType<TwoProductViewModel>().Count() * 2;
                var singleRow = controls.OfType<ProductViewModel>().Count();
                return twoProductRows + singleRow;
            }
            return 0;
        }
    }
}
