/*
 * Backs the product filter screen by holding one SearchNavigationViewModel and projecting it into
 * bindable properties through SetState. The state arrives through Init or ReverseInit. Tapping an
 * attribute group opens a details page on a clone, so the held state changes only when data comes
 * back through ReverseInit. A price change or a reset sends the held state to the API, replaces it
 * with the response's SearchNavigation and runs SetState again. "View all products" pops the page
 * and hands the current state back.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Jaldazo.Shop.ViewModels;
using Jaldazo.Utils.Extensions;
using Jaldazo.Utils.Helpers;
using Jaldazo.XamarinApp.Core;
using Jaldazo.XamarinApp.Services;
using Jaldazo.XamarinApp.Utils;

namespace Jaldazo.XamarinApp.ViewModels
{
	public class FilterPageModel : BasePageModel
	{
		/// <summary>
		/// Used only to re-query products after a price change or a reset.
		/// </summary>
		private readonly IApiDataService _api;

		/// <summary>
		/// Shared state behind FilterList, the price properties and the texts; MinValue and
		/// MaxValue read and write it directly, so it must be set before bindings read them.
		/// </summary>
		private SearchNavigationViewModel _searchNavigation;
		private ObservableCollection<SearchNavigationAttributeGroup> _filterList;
		private string _viewProductsText;
		private bool _resetFilterVisible;

		public FilterPageModel(IApiDataService api)
		{
			_api = api;	
			FilterClickedCommand = new AsyncCommand<SearchNavigationAttributeGroup>(ExecuteFilterClicked);
			PriceRangeChangedCommand = new AsyncCommand(ExecutePriceRangeChanged);
			ViewAllProductsClickedCommand = new AsyncCommand(ExecuteViewAllProductsClicked);
			ResetFilterClickedCommand = new AsyncCommand(ExecuteResetFilterClicked);

			HeaderTitle = App.LanguageService.Translations["FilterModel_Title"];
		}

		public ObservableCollection<SearchNavigationAttributeGroup> FilterList
		{
			get => _filterList; 
			set => SetProperty(ref _filterList, value);
		}

		public override void Init(object initData)
		{
			base.Init(initData);

			SetupReliablePageLoad(async () =>
			{
				return await LoadSearchNavigationVM(initData);
			});

			SetState(_searchNavigation);
		}

		private async Task<bool> LoadSearchNavigationVM(object initData)
		{
			// The as cast yields null for any init data that is not a SearchNavigationViewModel.
			_searchNavigation = initData as SearchNavigationViewModel;

			return await Task.FromResult(true);
		}

		public override void ReverseInit(object returnedData)
		{
			base.ReverseInit(returnedData);

			// Replaces the whole held state with whatever the pushed page returns; other types
			// give null.
			_searchNavigation = returnedData as SearchNavigationViewModel;
			
			SetState(_searchNavigation);
		}

		private void SetState(SearchNavigationViewModel searchNavigation)
		{
			// With TotalCount 42 the text becomes the translation followed by " (42)"; with 0 it
			// is the translation plus a trailing space.
			ViewProductsText = App.LanguageService.Translations["FilterModel_SetState_ViewProductsText"] + " " + (searchNavigation?.TotalCount == 0 ? "" : $"({searchNavigation.TotalCount})");

			// Groups whose Attributes are null or empty are left out of the list.
			var attributeGroupFilters = _searchNavigation.AttributeGroups
				.Where(x => x.Attributes != null && x.Attributes.Any())
				.ToList();

			// only include when it contains items
			FilterList = new ObservableCollection<SearchNavigationAttributeGroup>(attributeGroupFilters);
			
			// Both bounds at 0 count as no price chosen, so the full range is used; for example, a
			// range of 5..200 sets MinValue 5 and MaxValue 200.
			if (_searchNavigation.PriceMin == 0 && searchNavigation.PriceMax == 0)
			{
				_searchNavigation.PriceMin = _searchNavigation.PriceRangeMin;
				_searchNavigation.PriceMax = _searchNavigation.PriceRangeMax;
			}

			// The slider is hidden when the range has no width, for example when both bounds are
			// 10.
			PriceFilterVisible = !(_searchNavigation.PriceRangeMax == _searchNavigation.PriceRangeMin);
			// Reset is offered when any attribute is selected or when the visible slider is
			// narrowed from the full range, for example 20..200 against 5..200.
			ResetFilterVisible = searchNavigation.AttributeGroups.Any(x => x.Attributes != null && x.Attributes.Any(y => y.Selected)) || (PriceFilterVisible && (MinValue != RangeMin || MaxValue != RangeMax));

			// PriceFilterVisible is a plain auto-property, and the range properties read Search,
			// so bindings learn of changes only through these explicit notices.
			RaisePropertyChanged(nameof(PriceFilterVisible));
			RaisePropertyChanged(nameof(RangeMin));
			RaisePropertyChanged(nameof(RangeMax));
			RaisePropertyChanged(nameof(InitialPriceMax));
			RaisePropertyChanged(nameof(MinValue));
			RaisePropertyChanged(nameof(MaxValue));
			RaisePropertyChanged(nameof(ValueText));
		}

		// Price Range
		public string ValueText => $"€{MinValue} - €{MaxValue}";
		
		public int RangeMin => Search.PriceRangeMin;
		
		public int RangeMax => Search.PriceRangeMax;
		
		public int InitialPriceMax => Search.InitialPriceMax;

		public bool PriceFilterVisible { get; set; }

		public SearchNavigationViewModel Search
		{
			get => _searchNavigation;
			set => SetProperty(ref _searchNavigation, value);
		}

		/// <summary>
		/// Writes straight into the held state, which a later API query sends; ValueText is
		/// re-raised because it depends on this value.
		/// </summary>
		public int MinValue
		{
			get => _searchNavigation.PriceMin;
			set
			{
				_searchNavigation.PriceMin = value;
				RaisePropertyChanged(nameof(MinValue));
				RaisePropertyChanged(nameof(ValueText));
			}
		}

		public int MaxValue
		{
			get => _searchNavigation.PriceMax;
			set
			{
				_searchNavigation.PriceMax = value;
				RaisePropertyChanged(nameof(MaxValue));
				RaisePropertyChanged(nameof(ValueText));
			}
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

		public ICommand FilterClickedCommand { get; }
		private async Task<VoidType> ExecuteFilterClicked(SearchNavigationAttributeGroup item)
		{
			// Works on a copy so the details page can edit selections without touching this page's
			// state.
			var newSearchNavVM = _searchNavigation.Clone();

			// Groups are matched by Name; First throws if the clone has no group with that name.
			var selectedItem = newSearchNavVM.AttributeGroups.First(x => x.Name == item.Name);

			await CoreMethods.PushPageModel<FilterDetailsPageModel>(new Tuple<SearchNavigationViewModel, SearchNavigationAttributeGroup>(newSearchNavVM, selectedItem), true);

			return VoidType.Instance;
		}

		public ICommand PriceRangeChangedCommand { get; }
		private async Task<VoidType> ExecutePriceRangeChanged()
		{
			try
			{
				// The whole navigation state is replaced by the server's answer, not merged.
				_searchNavigation = (await _api.GetProducts(_searchNavigation, CancellationWhenPageDisappears, true)).SearchNavigation;

				// other properties have changed e.g. AttributeGroups
				SetState(_searchNavigation);
			}
			catch (OperationCanceledException)
			{
			}
			catch (Exception e)
			{
				// Cancellation when the page disappears is silently ignored; any other failure is
				// shown as a page error.
				SetPageError(e);
			}

			return VoidType.Instance;
		}

		public ICommand ViewAllProductsClickedCommand { get; }
		private async Task<VoidType> ExecuteViewAllProductsClicked()
		{
			// Returns the current, possibly re-queried, state to the previous page.
			await CoreMethods.PopPageModel(_searchNavigation, PageIsModal);

			return VoidType.Instance;
		}

		public ICommand ResetFilterClickedCommand { get; }
		private async Task<VoidType> ExecuteResetFilterClicked()
		{
			try
			{
				// Clears every selection in place before querying; groups with null Attributes are
				// skipped.
				foreach (var group in _searchNavigation.AttributeGroups)
				{
					if (group.Attributes != null)
					{
						group.Attributes.ForEach(x => { x.Selected = false; });
					}
				}

				// The flag travels with the state sent in the request below.
				_searchNavigation.PriceFilterReset = true;

				var productList = await _api.GetProducts(_searchNavigation, CancellationWhenPageDisappears, true);

				_searchNavigation = productList.SearchNavigation;

				// other properties have changed e.g. AttributeGroups
				SetState(_searchNavigation);
			}
			catch (OperationCanceledException)
			{
			}
			catch (Exception e)
			{
				SetPageError(e);
			}

			return VoidType.Instance;
		}
	}
}
