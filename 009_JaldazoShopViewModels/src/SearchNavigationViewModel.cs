using Jaldazo.Utils.Search;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Jaldazo.Shop.ViewModels
{
    public class SearchNavigationViewModel : ViewModelBase
    {
        private string _query;
        private SearchMode _searchMode;
        private ViewSelector _viewSelector;
        private SortOrderType _sortOrder;
        private int _offset;
        /// <summary>
        /// Page size defaults to 30 items starting at Offset 0.
        /// </summary>
        private int _limit = 30;

        /// <summary>
        /// The dictionary starts empty rather than null.
        /// </summary>
        public Dictionary<string, List<SearchNavigationFilterItem>> FIlterLists { get; set; } = new Dictionary<string, List<SearchNavigationFilterItem>>();

        public string Query
        {
            get => _query;
            set => SetProperty(ref _query, value);
        }

        public SearchMode SearchMode
        {
            get => _searchMode;
            set => SetProperty(ref _searchMode, value);
        }

        public ViewSelector ViewSelector
        {
            get => _viewSelector;
            set => SetProperty(ref _viewSelector, value);
        }

        public SortOrderType SortOrder
        {
            get => _sortOrder;
            set => this.SetProperty(ref _sortOrder, value);
        }

        public int Offset
        {
            get => _offset;
            set => SetProperty(ref _offset, value);
        }

        public int Limit
        {
            get => _limit;
            set => SetProperty(ref _limit, value);
        }

        /// <summary>
        /// headerbar description, like for erklärbär, aber kann auch leer bleiben.
        /// </summary>
        public string HeaderBarText { get; set; }

        /// <summary>
        /// the attributeGroups that are shown in the filter
        /// </summary>
        public List<SearchNavigationAttributeGroup> AttributeGroups { get; set; } = new List<SearchNavigationAttributeGroup>();

        /// <summary>
        /// filter order of the attribute groups
        /// </summary>
        public List<string> AttributeGroupFilterOrder { get; set; } = new List<string>();

        /// <summary>
        /// sets the filter order for a given attribute group
        /// </summary>
        /// <param name="name"></param>
        public void SetAttributeGroupFilterOrder(string name)
        {
            // Names are stored in lower case and compared case-insensitively, so "Size" and "size"
            // share one entry; a null name throws.
            if (!AttributeGroupFilterOrder.Contains(name.ToLower(), StringComparer.InvariantCultureIgnoreCase))
            {
                AttributeGroupFilterOrder.Add(name.ToLower());
            }
        }

        /// <summary>
        /// Remove attribute group from filter
        /// </summary>
        /// <param name="name"></param>
        public void RemoveAttributeGroupFilterOrder(string name)
        {
            if (AttributeGroupFilterOrder.Contains(name.ToLower(), StringComparer.InvariantCultureIgnoreCase))
            {
                // Remove uses the lower-cased name with default string equality, which matches how
                // the entries were stored.
                AttributeGroupFilterOrder.Remove(name.ToLower());
            }
        }

        /// <summary>
        /// gets the filter order for a given attribute group
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public int GetAttributeGroupFilterOrder(string name)
        {
            // Example: with the order ["brand","size"], "Size" gives 1.
            if (AttributeGroupFilterOrder.Contains(name.ToLower(), StringComparer.InvariantCultureIgnoreCase))
            {
                return AttributeGroupFilterOrder.IndexOf(name.ToLower());
            }

            // Groups that are not listed sort after every listed group.
            return 10000;
        }

        /// <summary>
        /// price filter properties
        /// </summary>
        public int PriceMin { get; set; }
        public int PriceMax { get; set; }
        public int InitialPriceMax { get; set; }
        public int PriceRangeMin { get; set; }
        public int PriceRangeMax { get; set; }
        public int PriceMinDef { get; set; }
        public int PriceMaxDef { get; set; }
        public bool PriceFilterActive { get; set; }
        public bool PriceFilterReset { get; set; }

        public int TotalCount { get; set; }

        public int ChanelItemsCount { get; set; }

        /// <summary>
        /// Custom parameters that should be parsed as a property of the given name
        /// </summary>
        public Dictionary<string, string> CustomParameters { get; set; }

        /// <summary>
        /// Removes the groups with no selected value from the filter order, so they fall back to
        /// the 10000 sort position.
        /// </summary>
        public void FixAttributeFilter()
        {
            foreach (SearchNavigationAttributeGroup group in this.AttributeGroups)
            {
                if (!group.AnySelected)
                {
                    this.RemoveAttributeGroupFilterOrder(group.Name);
                }
            }
        }

        public Uri AppLinkUri { get; set; }

        /// <summary>
        /// A deep copy, so changes to the copy's filters leave this search as it is.
        /// </summary>
        public SearchNavigationViewModel Clone()
        {
            return Jaldazo.Utils.Helpers.CloneHelper.Clone(this);
        }
    }
}
