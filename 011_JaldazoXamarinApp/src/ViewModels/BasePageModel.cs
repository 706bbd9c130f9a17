/*
 * Provides the shared base for the app's page models: busy state, validation errors, error popups,
 * page hints, page-scoped cancellation and the navigation that follows a tapped list item. A tap
 * goes through ItemTapped, which first lets a subclass handle it through OnItemTapped and then
 * picks a target page by the item's runtime type and reference type. Search-type items go through
 * ProcessSearch, which calls the API and pushes a page chosen from whichever result field is
 * filled. Busy state is driven by StartBusyOperation handles, and errors are reported through the
 * static SetPageError overloads, which show an ErrorOverlayPopup. View appearance and
 * disappearance drive the reliable page load and the cancellation token exposed to subclasses.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Jaldazo.Shop.ViewModels;
using Jaldazo.Shop.ViewModels.Ui;
using Jaldazo.Utils.Base.Services;
using Jaldazo.Utils.Extensions;
using Jaldazo.Utils.Helpers;
using Jaldazo.Utils.Search;
using Jaldazo.XamarinApp.Controls;
using Jaldazo.XamarinApp.Core;
using Jaldazo.XamarinApp.Core.Validation;
using Jaldazo.XamarinApp.Enums;
using Jaldazo.XamarinApp.Extensions;
using Jaldazo.XamarinApp.Services;
using Jaldazo.XamarinApp.Utils;
using Jaldazo.XamarinApp.Views;
using FreshMvvm;
using Rg.Plugins.Popup.Services;

namespace Jaldazo.XamarinApp.ViewModels
{
    public class BasePageModel : FreshBasePageModel
    {
        private string _headerImage;

        private bool _topBarVisible;
        private bool _isTopBlackLineVisible;

        private IDictionary<string, string[]> _fieldErrors;
        private string[] _errorSummary;

        private bool _isBusy;
        /// <summary>
        /// Built in the constructor with OnStartBusyOperation and OnStopBusyOperation as its
        /// callbacks; StartBusyOperation hands it out as the disposable busy handle.
        /// </summary>
        private readonly Transactional _txIsBusy;

        private bool _seachBarCancelVisible;

        /// <summary>
        /// Stays null until a subclass calls SetupReliablePageLoad, so the appearing and
        /// language-change hooks do nothing for pages that never call it.
        /// </summary>
        private PageLoad _reliablePageLoad;

        private string _filterBadgeText;

        private readonly IArchitectureSpecific _architectureSpecific;
        private readonly Action<object> _languageChanged;

        /// <summary>
        /// Chooses how Close leaves the page: true pops a popup page model, false pops a normal
        /// page that honours PageIsModal.
        /// </summary>
        protected bool IsInPopupContext;

        /// <summary>
        /// Name of the tabbed navigation container of the main pages (App registers it under it).
        /// </summary>
        protected const string MainNavigationStack = nameof(MainNavigationStack);

        public BasePageModel()
        {
            // The busy callbacks only set IsBusy; IsBusy has a private setter, so busy state is
            // changed only through this class.
            _txIsBusy = new Transactional(null, OnStartBusyOperation, OnStopBusyOperation);
            ClosePageCommand = new AsyncCommand(OnPageClose);
            ItemTappedCommand = new AsyncCommand<object>(ItemTapped);
            // Keeps the returned delegate in a field for the page model's lifetime;
            // OnLanguageChanged then refreshes bindings and marks the page load dirty.
            _languageChanged = JaldazoMessaging.SubscribeToLanguageChanged(this, OnLanguageChanged);
            _architectureSpecific = FreshIOC.Container.Resolve<IArchitectureSpecific>();
        }

        ~BasePageModel()
        {
        }

        public static ILanguageService LanguageService => FreshIOC.Container.Resolve<ILanguageService>();

        public ICommand SearchTextChangedCommand { get; set; }

        public ICommand SearchCommand { get; set; }

        public ICommand CancelSearchCommand { get; set; }

        public ICommand SortingTappedCommand { get; protected set; }

        public ICommand FilterTappedCommand { get; protected set; }

        public string FilterBadgeText
        {
            get { return _filterBadgeText; }
            set
            {
                SetProperty(ref _filterBadgeText, value);
            }
        }

        public bool SearchBarCancelVisible
        {
            get { return _seachBarCancelVisible; }

            set { SetProperty(ref _seachBarCancelVisible, value); }
        }

        /// <summary>
        /// Hook for subclasses; returning true tells ItemTapped the tap is handled and stops its
        /// default navigation.
        /// </summary>
        public virtual Task<bool> OnItemTapped(object item)
        {
            return Task.FromResult(false);
        }

        public virtual Task<string> OnItemTapped2(object item)
        {
            return Task.FromResult((string)null);
        }

        public ICommand ItemTappedCommand { get; set; }

        /// <summary>
        /// Returns false only when the API returns no result; every other outcome returns true,
        /// including results where no field matches and nothing is pushed. The result fields are
        /// checked in a fixed order (header page, landing page, product list, menu item, product),
        /// so the first filled field decides the page.
        /// </summary>
        public async Task<bool> ProcessSearch(NavigationBase nav)
        {
            // Items without their own SearchNavigation get one built from their reference type and Id.
            var snObj = nav.SearchNavigation ?? GetSearchNavigatinViewModel(nav);
            var api = FreshIOC.Container.Resolve<IApiDataService>();
            // The using block disposes the busy handle when the search and navigation finish or
            // throw, so the page does not stay busy after a failed call.
            using (StartBusyOperation())
            {
                var modelRet = await api.SearchGeneral(snObj, default(CancellationToken));

                // Tracking runs before the null check, so a search is tracked even when the API
                // returns nothing.
                await _architectureSpecific.TrackAdjustEvent(AdjustEventType.Search);
                _architectureSpecific.TrackSolretecSearchTerm(snObj.Query);

                if (modelRet == null)
                {
                    return false;
                }

                if (modelRet.Success)
                {
                    // Only successful searches from a suggestion that allows storing are added to
                    // the application context's suggestions.
                    if (nav is SuggestionViewModel su && su.CanStoreSuggestion)
                    {
                        FreshIOC.Container.Resolve<IApplicationContext>().AddSuggestion(su);
                    }
                }

                if (modelRet.HeaderPageViewModel != null)
                {
                    // The header text comes from the search navigation and not from the API
                    // result, so the pushed page shows the label of the tapped item.
                    modelRet.HeaderPageViewModel.HeaderText = snObj.HeaderBarText;
                    if (modelRet.HeaderPageViewModel.ContentHeaderImage != null)
                    {
                        await CoreMethods.PushPageModel<ProductListImageHeaderPageModel>(modelRet.HeaderPageViewModel);
                    }
                    else
                    {
                        await CoreMethods.PushPageModel<ProductListHeaderPageModel>(modelRet.HeaderPageViewModel);
                    }
                    return true;
                }

                if (modelRet.LandingPageViewModel != null)
                {
                    await CoreMethods.PushPageModel<LandingPageModel>(modelRet.LandingPageViewModel);
                    return true;
                }

                if (modelRet.ProductListViewModel != null)
                {
                    await CoreMethods.PushPageModel<ProductListPageModel>(modelRet.ProductListViewModel);
                    return true;
                }

                // A menu item result opens a fixed page for three reference types and pushes
                // nothing for the others, yet still returns true.
                if (modelRet.MenuItemViewModel != null)
                {
                    if (modelRet.MenuItemViewModel.ReferenceType == ReferenceTypeEnum.Brand)
                    {
                        await CoreMethods.PushPageModel<BrandMenuPageModel>();
                        return true;
                    }

                    if (modelRet.MenuItemViewModel.ReferenceType == ReferenceTypeEnum.Incentive)
                    {
                        await CoreMethods.PushPageModel<IncentiveListPageModel>();
                        return true;
                    }

                    if (modelRet.MenuItemViewModel.ReferenceType == ReferenceTypeEnum.AliasAccountPage)
                    {
                        await CoreMethods.PushPageModel<AccountContactPageModel>();
                        return true;
                    }

                    return true;
                }

                if (modelRet.ProductViewModel != null)
                {
                    await CoreMethods.PushPageModel<ProductDetailPageModel>(modelRet.ProductViewModel);
                    return true;
                }
            }

            return true;
        }

        /// <summary>
        /// Returns the item's own SearchNavigation when it is a NavigationBase that has one, and
        /// fills defaults into it; otherwise it builds a new one. The defaults apply only to a
        /// Default search mode and an empty query. Example: a Brand item with Id 42 and no
        /// SearchNavigation gives SearchMode.Category with Query "42"; a WebsiteCategory item gives
        /// SecondCategory, and any other reference type keeps Default.
        /// </summary>
        public SearchNavigationViewModel GetSearchNavigatinViewModel(INavigatable nav)
        {
            var defSearchMode = SearchMode.Default;
            switch (nav.ReferenceType)
            {
                case ReferenceTypeEnum.Brand:
                {
                    defSearchMode = SearchMode.Category;
                    break;
                }
                case ReferenceTypeEnum.WebsiteCategory:
                {
                    defSearchMode = SearchMode.SecondCategory;
                    break;
                }
            }

            var csm = new SearchNavigationViewModel();
            if (nav is NavigationBase nbt && nbt.SearchNavigation != null)
            {
                csm = nbt.SearchNavigation;
            }

            if (csm != null)
            {
                if (csm.SearchMode == SearchMode.Default)
                {
                    csm.SearchMode = defSearchMode;
                }

                if (string.IsNullOrEmpty(csm.Query))
                {
                    csm.Query = nav.Id.ToString();
                }
            }

            return csm;
        }

        /// <summary>
        /// The default tap handler behind ItemTappedCommand. It always returns VoidType.Instance;
        /// search errors are shown through SetPageError rather than thrown to the command.
        /// </summary>
        protected async Task<VoidType> ItemTapped(object tappedItem)
        {
            Exception exc = null;
            var ctx = FreshIOC.Container.Resolve<IApplicationContext>();
            var item = tappedItem;
            // A subclass that returns true here takes over the tap completely, including search
            // bar items.
            if (await OnItemTapped(item))
            {
                return VoidType.Instance;
            }

            // A search bar tap becomes a storable ProductText suggestion that carries the bar's
            // query and a search navigation in Search mode, and the type checks below then treat
            // it as that suggestion. A search bar without a SearchNavigation gets a new one first.
            if (tappedItem is SearchBarViewModel sbvn)
            {
                if (sbvn.SearchNavigation == null)
                {
                    sbvn.SearchNavigation = new SearchNavigationViewModel();
                }

                sbvn.SearchNavigation.SearchMode = SearchMode.Search;
                sbvn.SearchNavigation.Query = sbvn.Query;
                var vmSuggestion = new SuggestionViewModel()
                {
                    CanStoreSuggestion = true,
                    ReferenceType = ReferenceTypeEnum.ProductText,
                    Text = sbvn.Query
                };
                vmSuggestion.SearchNavigation = sbvn.SearchNavigation;
                item = vmSuggestion;
            }

            if (item is ProductViewModel prod)
            {
                await CoreMethods.PushPageModel<ProductDetailPageModel>(item);
            }
            else if (item is ApiOrderPositionRowViewModel op)
            {
                // Sold-out positions and positions without a product open nothing.
                if (!op.IsSoldOut && op.ProductVM != null)
                {
                    await CoreMethods.PushPageModel<ProductDetailPageModel>(op.ProductVM, true);
                }
            }
            else if (item is MultiLineTextViewModel tev)
            {
                var ap = new TextInfoViewModel()
                {
                    HeaderText = tev.Header ?? LanguageService.GetTranslation("BasePageModel_More") ?? "",
                    Text = tev.Text
                };

                await CoreMethods.PushPageModel<TextInfoPageModel>(ap, true, true);
            }
            else if (item is NavigationBase nav)
            {
                // Incentives open the product list directly before the switch, so they never reach
                // the Incentive search case below.
                if (item is IncentiveViewModel)
                {
                    await CoreMethods.PushPageModel<ProductListPageModel>(item);
                    return VoidType.Instance;
                }

                var type = nav.ReferenceType;
                switch (type)
                {
                    // Reference types not listed in this switch open nothing.
                    case ReferenceTypeEnum.ProductListHeader:
                        if (nav.ContentHeaderImage != null)
                        {
                            await CoreMethods.PushPageModel<ProductListImageHeaderPageModel>(item);
                        }
                        else
                        {
                            await CoreMethods.PushPageModel<ProductListHeaderPageModel>(item);
                        }

                        break;
                    case ReferenceTypeEnum.Brand:
                        await CoreMethods.PushPageModel<ProductListHeaderPageModel>(item);
                        break;
                    case ReferenceTypeEnum.WebsiteCategory:
                    case ReferenceTypeEnum.ProductText:
                    case ReferenceTypeEnum.Incentive:
                    case ReferenceTypeEnum.MenuItem:
                    case ReferenceTypeEnum.Tutorial:
                        try
                        {
                            await ProcessSearch(nav);
                        }
                        catch (OperationCanceledException)
                        {
                        }
                        catch (Exception err)
                        {
                            exc = err;
                            await SetPageError(exc);
                        }

                        break;
                    case ReferenceTypeEnum.ApiMyOrder:
                        // Relies on every ApiMyOrder item being an OrderStateViewModel; for any
                        // other type the cast throws.
                        var orderId = ((OrderStateViewModel) item).OrderId;
                        await CoreMethods.PushPageModel<AccountOrderDetailsPageModel>(orderId);
                        break;
                    case ReferenceTypeEnum.LandingPage:
                        await CoreMethods.PushPageModel<LandingPageModel>(nav);
                        break;
                }
            }

            return VoidType.Instance;
        }

        #region Close Command

        public ICommand ClosePageCommand { get; }

        /// <summary>
        /// Clears IsBusy before popping so that a busy operation still running does not leave the
        /// indicator on as the page closes.
        /// </summary>
        public virtual async Task<VoidType> OnPageClose()
        {
            IsBusy = false;
            await CoreMethods.PopPageModel(PageIsModal);
            return VoidType.Instance;
        }

        public virtual async Task<VoidType> OnPageClose(object data)
        {
            IsBusy = false;
            await CoreMethods.PopPageModel(data, PageIsModal);
            return VoidType.Instance;
        }

        #endregion

        /// <summary>
        /// Resets IsBusy when a pushed page returns here with data, then lets FreshMvvm handle the
        /// returned data.
        /// </summary>
        public override void ReverseInit(object returnedData)
        {
            IsBusy = false;
            base.ReverseInit(returnedData);
        }

        public bool PageIsModal { get; set; }

        public bool IsSearchBarVisible { get; set; }

        private string _headerTitle = string.Empty;

        public string HeaderTitle
        {
            get { return _headerTitle; }

            set
            {
                SetProperty(ref _headerTitle, value);
            }
        }

        public IDictionary<string, string[]> FieldErrors
        {
            get { return _fieldErrors; }
            // Raises a change only when a different dictionary instance is assigned, so changing
            // the contents of the current dictionary notifies nothing.
            private set
            {
                if (!ReferenceEquals(_fieldErrors, value))
                {
                    _fieldErrors = value;
                    RaisePropertyChanged();
                }
            }
        }

        public string[] ErrorSummary
        {
            get { return _errorSummary; }

            // Compares array references, so assigning a new array with the same messages still
            // raises a change.
            private set
            {
                if (_errorSummary != value)
                {
                    _errorSummary = value;
                    RaisePropertyChanged();
                }
            }
        }

        public string HeaderImage
        {
            get { return _headerImage; }

            set { SetProperty(ref _headerImage, value); }
        }

        public bool TopBarVisible
        {
            get { return _topBarVisible; }

            set { SetProperty(ref _topBarVisible, value); }
        }

        public bool IsTopBlackLineVisible
        {
            get { return _isTopBlackLineVisible; }

            set { SetProperty(ref _isTopBlackLineVisible, value); }
        }

        /// <summary>
        /// Replaced each time the view disappears, so a token read before a disappearance is
        /// cancelled and one read afterwards is fresh.
        /// </summary>
        private CancellationTokenSource _ctsPageDisappears = new CancellationTokenSource();

        public CancellationToken CancellationWhenPageDisappears
        {
            // Falls back to CancellationToken.None if the source is null.
            get { return _ctsPageDisappears?.Token ?? CancellationToken.None; }
        }

        private SafeObservableCollection<ApiToastViewModel> _pageHints = new SafeObservableCollection<ApiToastViewModel>();

        public SafeObservableCollection<ApiToastViewModel> PageHints
        {
            get => _pageHints;
            set
            {
                SetProperty(ref _pageHints, value);
            }
        }

        /// <summary>
        /// Bound by views to show activity; set only by the busy callbacks, OnPageClose and
        /// ReverseInit.
        /// </summary>
        public bool IsBusy
        {
            get { return _isBusy; }
            private set
            {
                SetProperty(ref _isBusy, value);
            }
        }

        /// <summary>
        /// Callers wrap work in a using block on the returned handle; BeginTransaction runs here,
        /// and disposing the same shared instance ends the operation.
        /// </summary>
        public IDisposable StartBusyOperation()
        {
            _txIsBusy.BeginTransaction();
            return _txIsBusy;
        }

        private void OnStartBusyOperation()
        {
            IsBusy = true;
        }

        private void OnStopBusyOperation()
        {
            IsBusy = false;
        }

        public override void Init(object initData)
        {
            base.Init(initData);
        }

        protected override void ViewIsAppearing(object sender, EventArgs e)
        {
            base.ViewIsAppearing(sender, e);
            _reliablePageLoad?.Load();
        }

        protected override void ViewIsDisappearing(object sender, EventArgs e)
        {
            base.ViewIsDisappearing(sender, e);
            // Any exception from Cancel, including one thrown by a registered callback, is ignored
            // so the new source below is still created.
            try
            {
                _ctsPageDisappears?.Cancel();
            }
            catch (Exception)
            {
            }

            _ctsPageDisappears = new CancellationTokenSource();
        }

        /// <summary>
        /// The load runs at once and again on every later appearance; the loader is named after the
        /// runtime type of the page model.
        /// </summary>
        protected void SetupReliablePageLoad(Func<Task<bool>> loadFunc)
        {
            _reliablePageLoad = new PageLoad(GetType().Name, loadFunc);
            _reliablePageLoad.Load();
        }

        protected void ClearValidationErrors()
        {
            SetValidationErrors(null);
        }

        protected virtual void SetValidationErrors(ApiException err)
        {
            // Passing null clears both the field errors and the summary through the
            // null-conditional chain; ClearValidationErrors relies on this.
            FieldErrors = ValidationHelpers.FixValidationKeysForXaml(err?.Details?.FieldErrors);
            ErrorSummary = err?.Details?.UIErrorMessages;
        }

        /// <summary>
        /// Chooses the message in this order: a missing network shows the connection-lost popup
        /// instead; an ApiException with field errors shows nothing; otherwise its first UI message
        /// is used, then its exception message, then the general translated error. A cancelled
        /// operation gets the "check internet connection" text.
        /// </summary>
        public static async Task<VoidType> SetPageError(Exception err, string buttonText = "OK", string errorHeadline = null, string errorIcon = null, Func<Task<bool>> buttonAction = null)
        {
            // Checked before the exception type, so any exception raised while offline shows the
            // connection-lost popup.
            if (Connectivity.IsNetworkNotAvailableException(err) || !Connectivity.HasNetworkConnectivity())
            {
                await ShowConnectionLostPage(buttonAction);
                return VoidType.Instance;
            }

            var txt = LanguageService.Translations["App_EnsureInitialDataIsLoaded_Error"];
            if (err is ApiException ae)
            {
                if (ae.Details?.FieldErrors?.Any() == true)
                {
                    // Field errors show no popup; they are left to SetValidationErrors and the
                    // FieldErrors binding.
                    return VoidType.Instance;
                }
                else if (ae.Details?.UIErrorMessages?.Any() == true)
                {
                    txt = ae.Details.UIErrorMessages[0];
                }
                else
                {
                    txt = ae.Details?.ExceptionMessage ?? txt;
                }
            } else if (err is OperationCanceledException)
            {
                txt = LanguageService.GetTranslation("BasePageModel_CheckInternetConnection");
            }

            await SetPageError(txt, buttonText, errorHeadline, errorIcon, buttonAction);

            return VoidType.Instance;
        }

        /// <summary>
        /// Shows the connection-lost popup with a reconnect button whose action wraps the caller's
        /// buttonAction. With blockUntilPageIsClosed set, the call waits until the button is
        /// pressed, not until the popup is closed, because the caller's action may return false and
        /// keep the popup open.
        /// </summary>
        public static async Task<VoidType> ShowConnectionLostPage(Func<Task<bool>> buttonAction = null, bool blockUntilPageIsClosed = false)
        {
            var tcsUserButtonClick = new TaskCompletionSource<object>();

            await SetPageError(
                LanguageService.GetTranslation("BasePageModel_CheckInternetConnection2"),
                LanguageService.GetTranslation("BasePageModel_Reconnect"),
                LanguageService.GetTranslation("BasePageModel_BadConnection"),
                "connectionlost",
                async () =>
                {
                    // Without a caller action, the popup closes after the button is pressed.
                    var closePopupAfterAction = true;
                    if (buttonAction != null)
                    {
                        closePopupAfterAction = await buttonAction();
                    }

                    // TrySetResult lets the button be pressed more than once without throwing,
                    // since the task completes only once.
                    tcsUserButtonClick.TrySetResult(null);

                    return closePopupAfterAction;
                });

            if (blockUntilPageIsClosed)
            {
                await tcsUserButtonClick.Task;
            }

            return VoidType.Instance;
        }

        /// <summary>
        /// The headline and icon replace the popup's defaults only when they are not null; the
        /// popup is pushed without animation.
        /// </summary>
        public static async Task<VoidType> SetPageError(string message, string buttonText = "OK", string errorHeadline = null, string errorIcon = null, Func<Task<bool>> buttonAction = null)
        {
            var aps = new ErrorOverlayPopup();
            aps.ErrorMessage = message;
            aps.ButtonText = buttonText;
            aps.ButtonAction = buttonAction;
            if (errorHeadline != null)
            {
                aps.ErrorHeadline = errorHeadline;
            }

            if (errorIcon != null)
            {
                aps.ErrorIcon = errorIcon;
            }

            await PopupNavigation.Instance.PushAsync(aps, false);

            return VoidType.Instance;
        }

        /// <summary>
        /// A null hint clears all hints; any other hint replaces the current ones.
        /// </summary>
        public void SetPageHint(ApiToastViewModel hint)
        {
            if (hint == null)
            {
                SetPageHints(null);
                return;
            }

            SetPageHints(new[] {hint});
        }

        /// <summary>
        /// Merges hints by HintType into one toast per type. Texts are joined with new lines, the
        /// image and alignment come from the first hint of the type, and the toast auto-closes only
        /// if every hint of that type does. Example: type X "A" (auto-close) and type X "B" (no
        /// auto-close) plus type Y "C" give two toasts: X "A" newline "B" without auto-close, and Y
        /// "C".
        /// </summary>
        public void SetPageHints(IEnumerable<ApiToastViewModel> hints)
        {
            if (hints == null)
            {
                // Clearing keeps the same collection instance, while the merge below assigns a new
                // collection and raises a PropertyChanged for it.
                PageHints.Clear();
                return;
            }

            var groupedHints = hints.GroupBy(hint => hint.HintType)
                .Select(byType => new {byType = byType, firstHint = byType.First()})
                .Select(b => new {b, aggregatedText = string.Join(Environment.NewLine, b.byType.Select(hint => hint.Text))})
                .Select(b => new {b, autoClose = b.b.byType.All(hint => hint.AutoClose)})
                .Select(b => new ApiToastViewModel(b.b.aggregatedText, b.b.b.firstHint.ImageUrl, b.b.b.byType.Key, b.b.b.firstHint.Alignment, b.autoClose));

            PageHints = new SafeObservableCollection<ApiToastViewModel>(groupedHints);
        }

        /// <summary>
        /// Always returns true once the pop has finished.
        /// </summary>
        protected async Task<bool> Close()
        {
            if (IsInPopupContext)
            {
                await CoreMethods.PopPopupPageModel(true);
            }
            else
            {
                await CoreMethods.PopPageModel(PageIsModal);
            }

            return true;
        }

        private void OnLanguageChanged(object obj)
        {
            _reliablePageLoad?.SetDirty();
            // A null property name tells bindings that every property changed, so translated texts
            // are read again.
            RaisePropertyChanged(null);
        }

        public override string ToString()
        {
            // Returns the header title, so the page model shows as its title wherever it is turned
            // into a string.
            return HeaderTitle;
        }
    }
}
