using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace Jaldazo.Shop.ViewModels
{
    /// <summary>
    /// One filter of a product search (for example the sizes) with its values.
    /// </summary>
    public class SearchNavigationAttributeGroup
    {
        public string Name { get; set; }

        public string TranslatedName { get; set; }

        public List<SearchNavigationFilterItem> Attributes { get; set; } = new List<SearchNavigationFilterItem>();

        [JsonIgnore]
        public int SelectedCount => Attributes?.Count(x => x.Selected) ?? 0;

        [JsonIgnore]
        public bool AnySelected => SelectedCount > 0;

        /// <summary>
        /// The name of the first selected value, shown beside the filter's name.
        /// </summary>
        [JsonIgnore]
        public string FirstSelectedString => Attributes?.FirstOrDefault(x => x.Selected)?.Name;

        /// <summary>
        /// The number of selected values for the filter's badge; none while nothing is selected.
        /// </summary>
        [JsonIgnore]
        public string SelectedBadgeCount => AnySelected ? SelectedCount.ToString() : null;
    }

    /// <summary>
    /// One value of a filter, which the user selects or not.
    /// </summary>
    public class SearchNavigationFilterItem : ViewModelBase
    {
        private bool _selected;

        public int Id { get; set; }

        public string Name { get; set; }

        public bool Selected
        {
            get => _selected;
            set => SetProperty(ref _selected, value);
        }
    }
}
