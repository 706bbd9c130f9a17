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
