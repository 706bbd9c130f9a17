/*
 * Popup that lists the sort orders for a page implementing ISearchNavigation. Init builds one
 * translated entry for each SortOrderType except None, preselects the page's current order and
 * sizes the list. When the user picks an entry, the handler writes the order into the page's
 * search navigation, calls ReverseInit on that page to reload, and closes the popup.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Jaldazo.Shop.ViewModels;
using Jaldazo.XamarinApp.Core;
using Jaldazo.XamarinApp.Extensions;
using Jaldazo.XamarinApp.Utils;
using Jaldazo.XamarinApp.Services;
using Xamarin.Forms;
using Jaldazo.Utils.Search;
using Jaldazo.Utils.Base.Services;

namespace Jaldazo.XamarinApp.ViewModels
{
    public partial class SortPageModel : BasePageModel
	{
		public SortPageModel(IApiDataService dataService, ILanguageService languageService)
		{
			LanguageService = languageService;

			_service = dataService;
			IsInPopupContext = true;
			CancelCommand = new AsyncCommand(Close);
		}

		public ILanguageService LanguageService { get; }

		/// <summary>
		/// _init stays true while the list is built and preselected, so the selection handler
		/// ignores those changes. Data that is not ISearchNavigation leaves SortTypes unset and
		/// skips base.Init.
		/// </summary>
		public override void Init(object initData)
		{
			_init = true;
			var pageModel = initData as ISearchNavigation;
			if (pageModel != null)
			{
				_pageModel = pageModel;
				_searchNvavigation = pageModel.SearchNavigation;
				var t = typeof(SortOrderType);
				var list = new List<Tuple<SortOrderType, string>>();
				var omit = new SortOrderType[] { SortOrderType.None };
				
				foreach(var item in Enum.GetValues(t))
				{
					var typeitem = (SortOrderType)item;
					if (omit.Contains(typeitem))
						continue;
					list.Add(new Tuple<SortOrderType, string>(typeitem, LanguageService.GetTranslation(typeitem.ToString())));
				};

				SortTypes = new SelectableCollectionWrapper<Tuple<SortOrderType, string>>(list);
				SortTypes.SelectedEntity = SortTypes.Where(x => x.Entity.Item1 == _searchNvavigation.SortOrder).Select(x => x.Entity).FirstOrDefault();
				// Fixed height of 56 per entry. For example, four sort types give 224.
				ItemsHeight = new GridLength(list.Count * 56, GridUnitType.Absolute);
				SortTypes.SelectionChanged += SelectableSortTypes_SelectionChanged;
				_init = false;
				base.Init(initData);
			}
		}


		private SelectableCollectionWrapper<Tuple<SortOrderType, string>> _sortTypes;
		public SelectableCollectionWrapper<Tuple<SortOrderType, string>> SortTypes
		{
			get { return _sortTypes; }
			set { SetProperty(ref _sortTypes, value); }
		}


		private Tuple<SortOrderType, string> _selected;
		public Tuple<SortOrderType, string> Selected
		{
			get { return _selected; }
			set { SetProperty(ref _selected, value); }
		}

		/// <summary>
		/// The first entry in SortTypes whose Item1 matches the page's current order is preselected
		/// during setup and ignored here. Later user choices pass the new order back through
		/// ReverseInit, which restarts loading from offset zero.
		/// </summary>
		private async void SelectableSortTypes_SelectionChanged(object sender, EventArgs e)
		{
			if (!_init)
			{
				var x = SortTypes.SelectedEntity;
				_pageModel.SearchNavigation.SortOrder = x.Item1;
				_pageModel.ReverseInit(_pageModel.SearchNavigation);
				await Close();
			}
		}




		public ICommand CancelCommand { get; }
		private IApiDataService _service;
		private SearchNavigationViewModel _searchNvavigation;
		private ISearchNavigation _pageModel;

		public GridLength ItemsHeight { get { return _itemsHeight; } set { SetProperty(ref _itemsHeight, value); } }
		private bool _init = true;

		/// <summary>
		/// Star-sized placeholder used until Init replaces it with the computed absolute height.
		/// </summary>
		private GridLength _itemsHeight = new GridLength(5000, GridUnitType.Star);
	}
}
