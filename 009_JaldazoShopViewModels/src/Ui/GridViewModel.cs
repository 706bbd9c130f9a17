/*
 * Grid control with string Rows and Columns. Json.NET writes $type for child controls whose type
 * differs from BaseControlViewModel, so subclasses deserialize as themselves.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Jaldazo.Shop.ViewModels.Ui
{
    public class GridViewModel : BaseControlViewModel
    {
        public string Rows { get; set; }
        public string Columns { get; set; }
        [JsonProperty(ItemTypeNameHandling = TypeNameHandling.Auto)]
        public IList<BaseControlViewModel> Controls { get; set; }
    }
}
