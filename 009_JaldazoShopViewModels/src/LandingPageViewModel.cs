/*
 * Landing page data with header text, header image, a filter flag and two lists of row controls.
 * Both lists keep JSON item type names, so subclasses of RowControlBaseViewModel come back from
 * JSON as their own types.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Jaldazo.Shop.ViewModels
{
    public class LandingPageViewModel : ViewModelBase
    {
        public string HeaderText { get; set; }

        public string HeaderImage { get; set; }

        public bool HasFilter { get; set; }
        [JsonProperty(ItemTypeNameHandling = TypeNameHandling.Auto)]
        public List<RowControlBaseViewModel> HeaderItems { get; set; }

        [JsonProperty(ItemTypeNameHandling = TypeNameHandling.Auto)]
        public List<RowControlBaseViewModel> Items { get; set; }
    }
}
