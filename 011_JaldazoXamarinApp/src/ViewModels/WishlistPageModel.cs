/*
 * Page model for the wishlist: it loads the wishlist, shows its products and buttons, and offers
 * commands to move items to the basket or remove them. Each successful command or load ends in
 * SetWishlist, which replaces both lists, passes the wishlist to the application context and
 * recomputes PositionsCount. User changes trigger a reload. Wishlist changes from elsewhere are
 * merged in place. Errors go to SetPageError.
 */
using Jaldazo.Shop.ViewModels;
using Jaldazo.Shop.ViewModels.ViewModels.Products;
using Jaldazo.Utils.Base.Services;
using Jaldazo.Utils.Extensions;
using Jaldazo.Utils.Helpers;
using Jaldazo.XamarinApp.Core;
using Jaldazo.XamarinApp.Services;
using Jaldazo.XamarinApp.Utils;
using Jaldazo.XamarinApp.Views;
using Xamarin.Essentials;
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;
using ApiUser = Jaldazo.Shop.ViewModels.Api.ApiUser;

namespace Jaldazo.XamarinApp.ViewModels
{
	public class WishlistPageModel : BasePageModel
	{
		private readonly IApiDataService _dataService;
		private readonly IApplicationContext _applicationContext;
		private string _positionsCount;
		ObservableCollection<ProductViewModel> _productList = new ObservableCollection<ProductViewModel>();
		ObservableCollection<TwoColumnsViewModel<NavigationBase>> _buttonList = new ObservableCollection<TwoColumnsViewModel<NavigationBase>>();
		public ILanguageService LanguageService { get; }

		public WishlistPageModel(IApiDataService dataService, IApplicationContext applicationApplicationContext
			, ILanguageService languageService)
		{
			LanguageService = languageService;
			HeaderTitle = LanguageService.Translations["WishlistModel_Title"];

			_dataService = dataService;
			_applicationContext = applicationApplicationContext;

			AddToBasketCommand = new AsyncCommand<ProductViewModel>(ExecuteAddToBasket);
			AddAllItemsToBasketCommand = new AsyncCommand(ExecuteAddAllItemsToBasket);
			RemoveItemFromWishlistCommand = new AsyncCommand<ProductViewModel>(ExecuteRemoveItemFromWishlist);
			RemoveAllItemsFromWishlistCommand = new AsyncCommand(ExecuteRemoveAllItemsFromWishlist);

			// The returned actions are kept in fields because JaldazoMessaging holds callbacks
			// only weakly.
			_onUserChanged = JaldazoMessaging.SubscribeToUserChanged(this, OnUserChanged);
			_onWishlistChanged = JaldazoMessaging.SubscribeToWishlistChanged(this, OnWishlistChanged);
		}

		/// <summary>
		/// False when the list is null or empty, since the null-conditional comparison yields false
		/// for null.
		/// </summary>
		public bool ShowWishlistPage => ProductList?.Count > 0;

		public ObservableCollection<ProductViewModel> ProductList
		{
			get => _productList;
			set
			{
				SetProperty(ref _productList, value);
				RaisePropertyChanged(nameof(ShowWishlistPage));
			}
		}

		public ObservableCollection<TwoColumnsViewModel<NavigationBase>> ButtonList
		{
			get => _buttonList;
			set
			{
				SetProperty(ref _buttonList, value);
				RaisePropertyChanged(nameof(ShowWishlistPage));
			}
		}
	

		public string PositionsCount
		{
			get => _positionsCount;
			set => SetProperty(ref _positionsCount, value);
		}

		public override void Init(object initData)
		{
			base.Init(initData);

			SetupReliablePageLoad(LoadWishlist);
		}

		// COMMANDS

		#region AddToBasketCommand
		public ICommand AddToBasketCommand { get; }

		async Task<VoidType> ExecuteAddToBasket(ProductViewModel p)
		{
			try
			{
				// The item leaves the wishlist only after the order call succeeds. A failure in
				// either step goes to SetPageError.
				var order = await _applicationContext.DataService.OrderAddVariation(_applicationContext.CurrentOrder, p.DefaultVariationId, 1);
				Vibration.Vibrate();
				_applicationContext.SetCurrentOrder(order);

				var wListRes = await _dataService.RemoveFromWishlist(p.DefaultVariationId);
				SetWishlist(wListRes);
			}
			catch (Exception ex)
			{
				SetPageError(ex);
			}

			return VoidType.Instance;
		}
		#endregion

		#region AddAllItemsToBasketCommand
		public AsyncCommand AddAllItemsToBasketCommand { get; }

		async Task<VoidType> ExecuteAddAllItemsToBasket()
		{
			try
			{
				// Items are added one at a time, each call reading CurrentOrder after the previous
				// SetCurrentOrder. If one fails, earlier additions remain and the wishlist is not
				// cleared.
				foreach (var product in ProductList)
				{
					var order = await _applicationContext.DataService.OrderAddVariation(_applicationContext.CurrentOrder, product.DefaultVariationId, 1);
					_applicationContext.SetCurrentOrder(order);
				}
				Vibration.Vibrate();
			
				var wListRes = await _dataService.ClearWishlist();
				SetWishlist(wListRes);
			}
			catch (Exception ex)
			{
				SetPageError(ex);
			}

			return VoidType.Instance;
		}
		#endregion
		#region RemoveItemFromWishlistCommand
		public ICommand RemoveItemFromWishlistCommand { get; }

		async Task<VoidType> ExecuteRemoveItemFromWishlist(ProductViewModel p)
		{
			try
			{
				var wList = await _dataService.RemoveFromWishlist(p.DefaultVariationId);
				SetWishlist(wList);
			}
			catch (Exception ex)
			{
				SetPageError(ex);
			}

			return VoidType.Instance;
		}
		#endregion

		#region RemoveAllItemsFromWishlistCommand
		public ICommand RemoveAllItemsFromWishlistCommand { get; }

		async Task<VoidType> ExecuteRemoveAllItemsFromWishlist()
		{
			try
			{
				var wList = await _dataService.ClearWishlist();
				SetWishlist(wList);
			}
			catch (Exception ex)
			{
				SetPageError(ex);
			}
			return VoidType.Instance;
		}
		#endregion

		#region Events
		Action<ApiUser> _onUserChanged;
		Action<WishlistViewModel> _onWishlistChanged;

		void OnUserChanged(ApiUser user)
		{
			LoadWishlist();
		}

		/// <summary>
		/// Set while SetWishlist passes the wishlist to the application context, so a
		/// WishlistChanged message sent synchronously during that call is ignored.
		/// </summary>
		bool _areWeChangingTheWishlistOurselves;
		void OnWishlistChanged(WishlistViewModel newWishList)
		{
			if (_areWeChangingTheWishlistOurselves)
				return;

			// A null list is replaced wholesale. Otherwise items are merged in place, matched by
			// DefaultVariationId, and ShowWishlistPage is raised by hand because the setter is
			// bypassed.
			if (ProductList == null)
				ProductList = newWishList.Products?.ToObservableCollection();
			else
			{
				ListHelper.SyncList(ProductList, newWishList.Products, (x, y) => x.DefaultVariationId == y.DefaultVariationId);
				RaisePropertyChanged(nameof(ShowWishlistPage));
			}

			UpdatePositionsCount();
		}
		#endregion

		void SetWishlist(WishlistViewModel wishlist)
		{
			// Goes through the setter, which also raises ShowWishlistPage; null Products leaves
			// ProductList null.
			ProductList = wishlist.Products?.ToObservableCollection();
			var bList = new ObservableCollection<TwoColumnsViewModel<NavigationBase>>();
			if (wishlist.ButtonVM?.Buttons != null)
				TwoColumnsViewModel<NavigationBase>.BuildList(wishlist.ButtonVM.Buttons, bList);
			ButtonList = bList;
			// make sure this update doesn't call OnWishlistChanged
			_areWeChangingTheWishlistOurselves = true;

			// The finally block resets the flag even if SetCurrentWishlist throws, so later
			// external changes are not ignored forever.
			try
			{
				_applicationContext.SetCurrentWishlist(wishlist);
				UpdatePositionsCount();
			}
			finally
			{
				_areWeChangingTheWishlistOurselves = false;
			}
		}

		/// <summary>
		/// Example: three products give "3"; an empty or null list gives null.
		/// </summary>
		void UpdatePositionsCount()
		{
			if (ProductList != null && ProductList.Count > 0)
			{
				PositionsCount = ProductList.Count.ToString();
				return;
			}

			PositionsCount = null;
		}

		private async Task<bool> LoadWishlist()
		{
			try
			{
				// The title is re-read from the translations on each load, so a changed language
				// appears when the wishlist reloads.
				HeaderTitle = LanguageService.Translations["WishlistModel_Title"];
				var wishlist = await _dataService.GetWishlist();
				SetWishlist(wishlist);
				return true;
			}
			catch (Exception ex)
			{
				SetPageError(ex);
				// Returns false instead of throwing; the error has already been passed to
				// SetPageError.
				return false;
			}
		}
	}
}
