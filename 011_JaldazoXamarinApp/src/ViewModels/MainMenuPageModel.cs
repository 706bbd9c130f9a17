/*
 * Drives a main menu screen with a search box. Tapped menu items are routed to different page
 * models by their reference type, and typed text fetches suggestions from the context's data
 * service. The menu list is filled from the context's shop data when the page initialises, and
 * replaced whenever a data-loaded message carrying ApiShopData arrives. Submitting a search and
 * tapping a suggestion both pass a SuggestionViewModel to ProcessSearch; cancellation counts as
 * normal and other errors go to SetPageError. Clearing or cancelling the search restores the
 * context's last suggestions.
 */
using Jaldazo.Shop.Api;
using Jaldazo.Shop.ViewModels;
using Jaldazo.Utils.Base.Services;
using Jaldazo.XamarinApp.Core;
using Jaldazo.XamarinApp.Utils;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace Jaldazo.XamarinApp.ViewModels
{
    public class MainMenuPageModel : BasePageModel
    {
        private readonly IApplicationContext _context;

        public MainMenuPageModel(
            IApplicationContext context
            )
        {
            IsSearchBarVisible = true;
            _context = context;

            ItemTappedCommand = new AsyncCommand<object>(ExecuteItemTapped);
            // The ObservableCollection constructor copies the stored last suggestions, so recent
            // searches show before anything is typed.
            Suggestions = new ObservableCollection<SuggestionViewModel>(_context.LastSuggestions);
            SearchCommand = new AsyncCommand<object>(ExecuteSearch);
            SearchTextChangedCommand = new Command<object>(ExecuteSearchTextChanged);
            CancelSearchCommand = new Command<object>(ExecuteCancelSearch);
            SuggestionClickedCommand = new AsyncCommand<SuggestionViewModel>(ExecuteSuggestionClicked);

            // OnDataLoaded replaces MenuList when shop data arrives after construction, so the
            // menu fills even if data loads later than this page.
            _init = JaldazoMessaging.SubscribeToDataLoaded<ApiShopData>(this, OnDataLoaded);
        }

        #region Search


        private void ExecuteCancelSearch(object x)
        {
            // Restores the recent suggestions but leaves _showLastSearchResults and the header
            // text unchanged.
            Suggestions = new ObservableCollection<SuggestionViewModel>(_context.LastSuggestions);
        }

        private async Task<VoidType> ExecuteSearch(object x)
        {
            try
            {
                // Non-string or empty input does nothing, because x as string yields null for
                // non-strings.
                if (!string.IsNullOrEmpty(x as string))
                {
                    var query = new SearchNavigationViewModel()
                    {
                        SearchMode = Jaldazo.Utils.Search.SearchMode.Search,
                        Query = x as string
                    };

                    // Wrapping the free-text query as a storable suggestion sends typed searches
                    // down the same ProcessSearch path as tapped suggestions.
                    var sugg = new SuggestionViewModel()
                    {
                        CanStoreSuggestion = true,
                        ReferenceType = ReferenceTypeEnum.SearchNavigationViewModel,
                        Text = query.Query,
                        SearchNavigation = query
                    };

                    await ProcessSearch(sugg);
                }
            }
            catch (OperationCanceledException)
            {
                // completely fine
            }
            catch (Exception e)
            {
                // Any failure other than cancellation is reported on the page instead of escaping
                // the command.
                await SetPageError(e);
            }

            return VoidType.Instance;
        }

        private ObservableCollection<SuggestionViewModel> _suggestions;
        public ObservableCollection<SuggestionViewModel> Suggestions
        {
            get { return _suggestions; }
            set
            {
                SetProperty(ref _suggestions, value);
            }
        }


        private CancellationTokenSource _currentSource;
        /// <summary>
        /// True while the list shows the context's last suggestions rather than live results;
        /// SuggestionsHeaderText uses it to choose the header key.
        /// </summary>
        private bool _showLastSearchResults = true;


        /// <summary>
        /// The flag is cleared first and set back only when the text is empty, so any non-empty
        /// text switches the header to the results wording.
        /// </summary>
        private async void ExecuteSearchTextChanged(object x)
        {
            _showLastSearchResults = false;
            var text = x as string;
            if (string.IsNullOrEmpty(text))
            {
                _showLastSearchResults = true;
                Suggestions = new ObservableCollection<SuggestionViewModel>(_context.LastSuggestions);
            }
            else
            {
                // Cancels the token given to the previous lookup before starting a new one, so the
                // previous request can stop in favour of the latest text.
                _currentSource?.Cancel();

                _currentSource = new CancellationTokenSource();
                try
                {
                    var result = await _context.DataService.Suggest(text, _currentSource.Token);

                    // A null result keeps the current suggestions, and the empty catch below
                    // swallows every failure, including cancellation, with the same effect.
                    if (result != null)
                    {
                        Suggestions = new ObservableCollection<SuggestionViewModel>(result);
                    }
                }
                catch{ }
            }

            // Raised on both branches because the header depends on _showLastSearchResults, which
            // either branch may have changed.
            RaisePropertyChanged(nameof(SuggestionsHeaderText));
        }

        public string SuggestionsHeaderText
        {
            get
            {
                string key = _showLastSearchResults ? "MainMenuModel_SuggestionsHeader"
                    : "MainMenuModel_ExecuteSearchTextChanged_SuggestionsHeader";

                return App.LanguageService.Translations[key];
            }
        }

        #endregion Search

        #region Menu

        public ICommand MenuClicked { get; protected set; }

        /// <summary>
        /// Objects that are not MenuItemViewModel are ignored. Brand menus and incentive lists get
        /// dedicated pages. Any other item with Id 27 and sub-menu type opens a tabbed page, items
        /// with children open a sub-menu page, and leaf items fall through to ItemTapped.
        /// </summary>
        private async Task<VoidType> ExecuteItemTapped(object item)
        {
            if (item is MenuItemViewModel menuItem)
            {
                switch (menuItem.ReferenceType)
                {
                    case ReferenceTypeEnum.BrandMenuViewModel:
                        await CoreMethods.PushPageModel<BrandMenuPageModel>(item);
                        break;
                    case ReferenceTypeEnum.IncentivesPageListViewModel:
                        await CoreMethods.PushPageModel<IncentiveListPageModel>(item);
                        break;
                    default: // sub menus, all others
                        // Checked before Children, so that item opens the tabbed page even if it
                        // has children.
                        if (menuItem.Id == 27 && menuItem.ReferenceType == ReferenceTypeEnum.SubMenuViewModel)
                        {
                            await CoreMethods.PushPageModel<TabbedMenuPageModel>(item);
                        }
                        else if (menuItem.Children != null && menuItem.Children.Any())
                        {
                            await CoreMethods.PushPageModel<SubMenuPageModel>(item);
                        }
                        else
                        {
                            await ItemTapped(menuItem);
                        }
                        break;
                }
            }
            return VoidType.Instance;
        }

        private ObservableCollection<MenuItemViewModel> _menuList = new ObservableCollection<MenuItemViewModel>();
        public ObservableCollection<MenuItemViewModel> MenuList
        {
            get { return _menuList; }
            set { SetProperty(ref _menuList, value); }
        }

        #endregion Menu

        #region Suggestion

        public ICommand SuggestionClickedCommand { get; }

        private async Task<VoidType> ExecuteSuggestionClicked(SuggestionViewModel sugg)
        {
            // The parameter already has this type, so the pattern only filters out null, which
            // does nothing.
            if (sugg is SuggestionViewModel suggestion)
            {
                try
                {
                    // Mutates the passed instance so that a tapped suggestion is treated as
                    // storable, like a typed search.
                    sugg.CanStoreSuggestion = true;
                    await ProcessSearch(suggestion);
                }
                catch (OperationCanceledException)
                {
                    // completely fine
                }
                catch (Exception e)
                {
                    await SetPageError(e);
                }
            }
            return VoidType.Instance;
        }


        #endregion Suggestion

        public override void Init(object initData)
        {
            base.Init(initData);
            // InitData is handed to SetupReliablePageLoad as the loader for this page.
            SetupReliablePageLoad(() => InitData());
        }

        private async Task<bool> InitData()
        {
            // Without loaded shop data the menu keeps its current list until OnDataLoaded supplies
            // one. The method returns true either way.
            if (_context.ShopData?.Menu != null)
            {
                MenuList = new ObservableCollection<MenuItemViewModel>(_context.ShopData.Menu);
            }
            return true; // data is in the context
        }


        private Action<ApiShopData> _init;
        private void OnDataLoaded(ApiShopData apiShopData)
        {
            // Null data or a null menu is ignored, keeping the current list.
            if (apiShopData?.Menu != null)
            {
                MenuList = new ObservableCollection<MenuItemViewModel>(apiShopData.Menu);
            }
        }
    }
}
