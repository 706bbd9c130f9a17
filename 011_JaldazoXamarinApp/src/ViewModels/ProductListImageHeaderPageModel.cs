/*
 * Drives a product list page whose top area can show a content header image above filter controls
 * and product rows. Init picks the search parameters from the incoming navigation object, shows
 * placeholder rows and registers a repeatable first-page load. LoadData then fetches or reuses a
 * page result, splits it into HeaderRows and Rows, and advances the stored search model's Offset.
 * Reaching the item threshold appends the next page to Rows, and ReverseInit restarts from offset
 * zero. _shouldNotTryReliablePageLoadAgain and ItemThreasholdCount coordinate these loads so a
 * retry or a second threshold event does not reload on top of them.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Jaldazo.Shop.ViewModels;
using Jaldazo.XamarinApp.Core;
using Jaldazo.XamarinApp.Extensions;
using Jaldazo.XamarinApp.Utils;
using Xamarin.Forms;

namespace Jaldazo.XamarinApp.ViewModels
{
    /// <summary>
    /// Compared with <see cref="ProductListVerticalHeaderPageModel"/> this one can handle image header.
    /// </summary>
    public class ProductListImageHeaderPageModel : BasePageModel, ISearchNavigation
    {
        #region Fields
        private readonly IApplicationContext _applicationContext;

        private ObservableCollection<RowControlBaseViewModel> _rows;
        private ImageViewModel _headerImage;
        /// <summary>
        /// Search state of the most recent page response; its Offset already includes the products
        /// received, so the next LoadData call continues from there.
        /// </summary>
        private SearchNavigationViewModel _searchNavigationModel;
        private string _totalFiltersCount;
        private string _filtersText;
        /// <summary>
        /// Zero blocks ExecuteItemTresholdReached; LoadData raises it to the app's remaining-items
        /// threshold only when more products may follow.
        /// </summary>
        private int _itemThreasholdCount;
        /// <summary>
        /// Set before each explicit load; once true, the loader registered in SetupReliableLoadData
        /// returns true without loading, so a later attempt cannot replace rows already loaded or
        /// appended.
        /// </summary>
        private bool _shouldNotTryReliablePageLoadAgain;
        private ObservableCollection<RowControlBaseViewModel> _headerRows;
        #endregion

        public ProductListImageHeaderPageModel(IApplicationContext applicationContext)
        {
            _applicationContext = applicationContext;
            ProductTapped = CommandFactory.CreateNavigationCommand<ProductDetailPageModel>(this);

            // Placeholder header used until Init replaces it with the navigation's image or with
            // null.
            ContentHeaderImage =
                new ImageViewModel
                {
                    Height = 230,
                    IsAlternate = true,
                    ImageUrl = "HeaderPlaceholder"
                };

            ItemTresholdReached =
                new Command(async () =>
                {
                    await ExecuteItemTresholdReached();
                });
            FilterTappedCommand = new AsyncCommand(ExecuteFilterTapped);
            SortingTappedCommand = new AsyncCommand(ExecuteSortingTapped);
        }

        #region Properties

        public SearchNavigationViewModel SearchNavigation => _searchNavigationModel;

        public ObservableCollection<RowControlBaseViewModel> Rows
        {
            get => _rows;
            set => SetProperty(ref _rows, value);
        }

        public ObservableCollection<RowControlBaseViewModel> HeaderRows
        {
            get => _headerRows;
            set => SetProperty(ref _headerRows, value);
        }

        public ImageViewModel ContentHeaderImage
        {
            get => _headerImage;
            set => SetProperty(ref _headerImage, value);
        }

        public string TotalFiltersCount
        {
            get => _totalFiltersCount;
            set => SetProperty(ref _totalFiltersCount, value);
        }

        public string FiltersText
        {
            get => _filtersText;
            set => SetProperty(ref _filtersText, value);
        }

        public int ItemThreasholdCount
        {
            get => _itemThreasholdCount;
            set => SetProperty(ref _itemThreasholdCount, value);
        }

        public ICommand ProductTapped { get; }
        public ICommand ItemTresholdReached { get; }

        #endregion

        #region Commands Execution

        private async Task<VoidType> ExecuteItemTresholdReached()
        {
            // No search model means no page has loaded yet, and a zero count means a load is
            // running or the last page was shorter than the limit.
            if (_searchNavigationModel != null && ItemThreasholdCount > 0)
            {
                // Zeroed before awaiting so a repeated threshold event during the load is ignored;
                // LoadData sets the final value.
                ItemThreasholdCount = 0;
                try
                {
                    _shouldNotTryReliablePageLoadAgain = true;
                    await LoadData(_searchNavigationModel, null);
                }
                catch (OperationCanceledException) { }
                catch (Exception ex)
                {
                    await SetPageError(ex);
                }
            }

            return VoidType.Instance;
        }

        private async Task<VoidType> ExecuteSortingTapped()
        {
            // Sorting opens as a popup and receives this page model itself rather than the search
            // model.
            await CoreMethods.PushPopupPageModel<SortPageModel>(this);
            return VoidType.Instance;
        }

        private async Task<VoidType> ExecuteFilterTapped()
        {
            // The filter page gets the current search model; ReverseInit reloads when a
            // SearchNavigationViewModel is passed back.
            await CoreMethods.PushPageModel<FilterPageModel>(_searchNavigationModel);
            return VoidType.Instance;
        }
        #endregion

        /// <summary>
        /// Builds placeholder rows for the first load: count dummy products paired two per
        /// TwoProductViewModel, preceded by a filter row and, when a header image is set, a
        /// transparent spacer of the image's height. For count 3 the result is spacer, filter, a
        /// full pair, and a pair holding only LeftProduct.
        /// </summary>
        private List<RowControlBaseViewModel> CreateDummmies(int count)
        {
            var result = new List<RowControlBaseViewModel>();
            TwoProductViewModel? tmp = null;
            for (int i = 0; i < count; i++)
            {
                if (tmp == null)
                {
                    tmp = new TwoProductViewModel();

                    tmp.LeftProduct =
                        new ProductViewModel
                        {
                            ImageUrl = "PlaceHolder170",
                            IsDummy = true
                        };
                }
                else
                {
                    tmp.RightProduct =
                        new ProductViewModel
                        {
                            ImageUrl = "PlaceHolder170",
                            IsDummy = true
                        };

                    result.Add(tmp);
                    tmp = null;
                }
            }

            if (tmp != null)
                result.Add(tmp);

            // Inserting the filter at index 0 and then the spacer at index 0 leaves the spacer on
            // top, the same order LoadData uses for real items.
            result.Insert(0, new FilterControlViewModel());

            if(ContentHeaderImage != null)
                result.Insert(0, new TransparentAreaViewModel { Height = ContentHeaderImage.Height });


            return result;
        }

        /// <summary>
        /// With Offset reset to zero, LoadData takes its first-load path and rebuilds HeaderRows
        /// and Rows instead of appending; the badge is then recomputed from the stored
        /// SearchNavigation.
        /// </summary>
        public override async void ReverseInit(object data)
        {
            if (data is SearchNavigationViewModel fetchModel)
            {
                fetchModel.Offset = 0; // We always reset offset in case of a refresh
                try
                {
                    _shouldNotTryReliablePageLoadAgain = true;
                    await LoadData(fetchModel, null);
                    if (SearchNavigation != null)
                    {
                        SetupBadge(SearchNavigation);
                    }
                }
                catch (OperationCanceledException)
                {
                }
                catch (Exception ex)
                {
                    await SetPageError(ex);
                }
            }
        }
        /// <summary>
        /// The badge text is the sum of SelectedCount over all attribute groups, or null when
        /// nothing is selected; groups with 2 and 1 selected give "3".
        /// </summary>
        private void SetupBadge(SearchNavigationViewModel nav)
        {
            try
            {
                var selectedFiltes = nav.AttributeGroups
                                    .Where(x => x.AnySelected)
                                    .Select(x => x.Name)
                                    .ToList();

                int selectedCount = nav.AttributeGroups.Sum(item => item.SelectedCount);
                TotalFiltersCount = selectedCount > 0 ? selectedCount.ToString() : null;
                FilterBadgeText = TotalFiltersCount;
            }
            catch
            {
            }
        }
        /// <summary>
        /// Sets the header image and the search model from the incoming navigation object, then
        /// registers the first-page load. A HeaderPageViewModel already carries its items and is
        /// passed through, so LoadData uses them without a service call.
        /// </summary>
        public override void Init(object initData)
        {
            SearchNavigationViewModel? fetchModel = null;
            if (initData == null)
            {
                // With no init data a fixed category menu item is used, so the page still has
                // something to load.
                initData = new MenuItemViewModel { Id = 27, ReferenceType = ReferenceTypeEnum.Category };
            }

            // Only navigation objects carrying an image keep a header; otherwise it becomes null
            // and CreateDummmies adds no spacer.
            if (initData is NavigationBase nav && nav.ContentHeaderImage != null)
            {
                ContentHeaderImage = nav.ContentHeaderImage;
            }
            else
            {
                ContentHeaderImage = null;
            }


            if (initData is HeaderPageViewModel headerPageModel)
            {
                SetupReliableLoadData(headerPageModel.SearchNavigation, headerPageModel);
            }
            else
            {
                // Fetch model can be sent in 2 forms.
                // 1)On first TabPage load the data is sent as a NavigationBase(MenuItemViewModel, BannerViewModel)
                // 2)On refresh or shift landing page filter navigation the data is always sent as a SearchNavigationViewModel
                if (initData is NavigationBase nav2 && nav2.ReferenceType == ReferenceTypeEnum.BrandCategory)
                {
                    fetchModel = nav2.SearchNavigation;
                }
                else
                if (initData is INavigatable navBase)
                {
                    fetchModel = GetSearchNavigatinViewModel(navBase);

                    if (navBase is MenuItemViewModel menuBase)
                        HeaderTitle = menuBase.Text;
                }

                // Eight dummies give four placeholder pairs until LoadData replaces HeaderRows and
                // Rows.
                HeaderRows = new ObservableCollection<RowControlBaseViewModel>(CreateDummmies(8));

                // A SearchNavigationViewModel is used as is, overriding any model chosen above.
                if (initData is SearchNavigationViewModel)
                    fetchModel = (SearchNavigationViewModel)initData;
                SetupReliableLoadData(fetchModel, null);
            }
        }
        /// <summary>
        /// Registers the first-page load with the base page's reliable-load mechanism, wrapped in
        /// Connectivity.RepeatableDataLoad. Each attempt runs on the main thread because LoadData
        /// replaces and updates observable collections, and any failure is reported through
        /// SetPageError and yields false.
        /// </summary>
        private void SetupReliableLoadData(SearchNavigationViewModel searchViewModel, HeaderPageViewModel? headerPageModel)
        {
            SetupReliablePageLoad(async () =>
            {
                try
                {
                    return await Connectivity.RepeatableDataLoad<bool>(this, () =>
                    {
                        return Device.InvokeOnMainThreadAsync(async () =>
                        {
                            if (_shouldNotTryReliablePageLoadAgain)
                                return true;

                            return await LoadData(searchViewModel, headerPageModel);
                        });
                    });
                }
                catch (Exception ex)
                {
                    await SetPageError(ex);
                    return false;
                }
            });
        }

        /// <summary>
        /// Applies one page of results: it updates the filter badge and summary, sets the paging
        /// threshold, and either rebuilds the header and product rows on a first load or appends
        /// products to Rows. It then stores the response's search model with Offset advanced.
        /// </summary>
        private async Task<bool> LoadData(SearchNavigationViewModel nav, HeaderPageViewModel? headerPageViewModel)
        {
            ItemThreasholdCount = 0;
            // Offset zero marks a fresh list, so the rows are rebuilt rather than appended to.
            var firstLoad = nav.Offset == 0;

            var selectedFilters = nav.AttributeGroups
                                    .Where(x => x.AnySelected)
                                    .Select(x => x.Name)
                                    .ToList();

            int selectedCount = nav.AttributeGroups.Sum(item => item.SelectedCount);
            TotalFiltersCount = selectedCount > 0 ? selectedCount.ToString() : null;
            FilterBadgeText = TotalFiltersCount;
            // With prefetched items, paging is enabled with the app threshold without checking
            // against Limit.
            if (headerPageViewModel != null)
            {
                ItemThreasholdCount = JaldazoApplicationSettings.ProductRemainingItemsThreshold;
            }
            else
            {
                headerPageViewModel = await _applicationContext.DataService.GetProductListImageHeaderPageViewModel(nav, CancellationWhenPageDisappears);
                // A short page ends paging; with Limit 40 and 25 products returned, the threshold
                // becomes 0 and no further page is requested.
                ItemThreasholdCount = GetProductsCount(headerPageViewModel.Items) < headerPageViewModel.SearchNavigation.Limit
                        ? 0
                        : JaldazoApplicationSettings.ProductRemainingItemsThreshold;
            }

            // The count in this text covers only the products in this response, not earlier pages.
            FiltersText = selectedCount > 0 ? $"{GetProductsCount(headerPageViewModel.Items)} Artikel für Filter: {selectedFilters.Join(",")}" : null;
            if (firstLoad)
            {
                ContentHeaderImage = headerPageViewModel.ContentHeaderImage;

                // Spacer and filter rows are added only when the response's header image has a
                // positive height; the spacer ends up first.
                if (headerPageViewModel.ContentHeaderImage?.Height > 0)
                {
                    headerPageViewModel.Items.Insert(0, new FilterControlViewModel());
                    headerPageViewModel.Items.Insert(0, new TransparentAreaViewModel { Height = headerPageViewModel.ContentHeaderImage.Height });
                }

                // Everything up to and including the last item that is not a TwoProductViewModel
                // goes to HeaderRows, the rest to Rows. For spacer, filter, pair, pair the index
                // is 1, giving two header rows and two product rows; a single ProductViewModel
                // after the pairs moves all of them into HeaderRows.
                int lastHeaderIndex = 0;

                for (int i = 0; i < headerPageViewModel.Items.Count; i++)
                {
                    if (!(headerPageViewModel.Items[i] is TwoProductViewModel))
                        lastHeaderIndex = i;
                }

                HeaderRows = new ObservableCollection<RowControlBaseViewModel>(headerPageViewModel.Items.Take(lastHeaderIndex + 1));
                Rows = new ObservableCollection<RowControlBaseViewModel>(headerPageViewModel.Items.Skip(lastHeaderIndex + 1));

                // An image header takes precedence over a text title; if both are null the
                // existing header stays.
                if (headerPageViewModel.HeaderImage != null)
                    HeaderImage = headerPageViewModel.HeaderImage;
                else if (headerPageViewModel.HeaderText != null)
                    HeaderTitle = headerPageViewModel.HeaderText;
            }
            else
            {
                // Later pages only append product pairs and single products. Rows must already
                // exist from a first load here.
                foreach (RowControlBaseViewModel item in headerPageViewModel.Items.Where(x => x is TwoProductViewModel || x is ProductViewModel))
                {
                    Rows.Add(item);
                }
            }

            // The response's search model replaces the stored one and its Offset advances by the
            // product count; 10 pairs and 1 single product add 21.
            _searchNavigationModel = headerPageViewModel.SearchNavigation;
            _searchNavigationModel.Offset += GetProductsCount(headerPageViewModel.Items);
            return true;
        }

        /// <summary>
        /// Counts products rather than rows: each pair counts two and each single product one, and
        /// null yields 0.
        /// </summary>
        private static int GetProductsCount(IEnumerable<RowControlBaseViewModel> controls)
        {
            if (controls != null)
            {
                var simpleProducts = controls.OfType<TwoProductViewModel>().Count() * 2;
                var singleProducts = controls.OfType<ProductViewModel>().Count();

                return simpleProducts + singleProducts;
            }
            else
            {
                return 0;
            }
        }
    }
}
