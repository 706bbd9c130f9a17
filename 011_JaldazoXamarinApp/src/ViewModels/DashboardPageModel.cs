/*
 * Holds the dashboard's rows and keeps them current through messaging subscriptions made in the
 * constructor. Rows come either straight from Init's data or from the data service. The service
 * reload runs when the user changes, when the language changes, and when an order is placed, the
 * last with postOrder true. Viewing a product pushes it onto the "lastSeenRow" slider, which keeps
 * at most ten distinct articles, newest first.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Jaldazo.Shop.ViewModels;
using Jaldazo.Shop.ViewModels.Api;
using Jaldazo.XamarinApp.Core;
using Jaldazo.XamarinApp.Services;

namespace Jaldazo.XamarinApp.ViewModels
{
    public class DashboardPageModel : BasePageModel
    {
        private readonly IApplicationContext _context;
        private ObservableCollection<RowControlBaseViewModel> _rows;
        private readonly Action<ApiUser> _onUserChanged;
        private readonly Action<ProductViewModel> _viewProduct;
        private readonly Action<ApiOrder> _onOrderPlaced;
        private readonly Action<object> _onLanguageChanged;

        public DashboardPageModel(IApplicationContext context)
        {
            _context = context;
            HeaderImage = "pd_logo_small";
            _viewProduct = JaldazoMessaging.SubscribeToViewProduct(this, ViewProduct);
            _onUserChanged = JaldazoMessaging.SubscribeToUserChanged(this, OnUserChanged);
            _onOrderPlaced = JaldazoMessaging.SubscribeToOrderPlaced(this, OnOrderPlaced);
            _onLanguageChanged = JaldazoMessaging.SubscribeToLanguageChanged(this, OnLanguageChanged);
        }

        public ObservableCollection<RowControlBaseViewModel> Rows
        {
            get => _rows;
            set => SetProperty(ref _rows, value);
        }

        private async void OnOrderPlaced(ApiOrder o)
        {
            await LoadDashBoard(true);
        }
        
        private async void OnLanguageChanged(object o)
        {
            await LoadDashBoard(false);
        }

        private void ViewProduct(ProductViewModel vm)
        {
            if (Rows is null)
                return;

            // Only the first row with this name is used. If it is not a ProductSliderViewModel,
            // nothing happens.
            var lastSeenRowViewModel = Rows.FirstOrDefault(x => x.UniqueName == "lastSeenRow");
            if (lastSeenRowViewModel is ProductSliderViewModel lastSeenRow)
            {
                lastSeenRow.Items ??= new ObservableCollection<ProductViewModel>();

                // A product already present by ArticleId is ignored entirely, so viewing it again
                // does not move it to the front.
                var anyExisting = lastSeenRow.Items.Any(x => x.ArticleId == vm.ArticleId);
                if (!anyExisting)
                {
                    lastSeenRow.Items.Insert(0, vm);
                    // Newest first: inserting an eleventh item drops the last one, so the list
                    // stays at ten.
                    if (lastSeenRow.Items.Count > 10)
                        lastSeenRow.Items.Remove(lastSeenRow.Items.Last());

                    // A hidden row is revealed once it gains a new item.
                    if (lastSeenRow.Hidden)
                        lastSeenRow.Hidden = false;
                }
            }
        }

        private void OnUserChanged(ApiUser obj)
        {
            // Passing null takes Init's reload path through SetupReliablePageLoad.
            Init(null);
        }

        public override void Init(object initData)
        {
            base.Init(initData);
            // Rows handed in are shown as they are, without calling the data service.
            if (initData is IEnumerable<RowControlBaseViewModel> rows)
            {
                Rows = new ObservableCollection<RowControlBaseViewModel>(rows);
            }
            else
            {
                SetupReliablePageLoad(async () => await LoadDashBoard(false));
            }
        }

        private async Task<bool> LoadDashBoard(bool postOrder)
        {
            try
            {
                var models = await _context.DataService.GetDashBoard(postOrder, System.Threading.CancellationToken.None);
                Rows = new ObservableCollection<RowControlBaseViewModel>(models);
                return true;
            }
            catch (Exception e)
            {
                // On failure the rows are replaced with an empty collection rather than kept
                // stale, and the error is shown.
                Rows = new ObservableCollection<RowControlBaseViewModel>();
                await SetPageError(e);
                return false;
            }
        }
    }
}
