/*
 * A product list page with search state, header bar text and image, and header rows whose JSON
 * keeps item type names for subclasses.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Jaldazo.Shop.ViewModels
{
    public class ProductListViewModel : ViewModelBase
    {
        public List<ProductViewModel> Products { get; set; }

        public SearchNavigationViewModel SearchNavigation { get; set; }

        public String Scat2 { get; set; }

        // beschreibung der erkären, mit dem sile auch suchen kann
        public string HeaderBarText { get; set; }

        public string HeaderBarImage { get; set; }

        [JsonProperty(ItemTypeNameHandling = TypeNameHandling.Auto)]
        public RowBaseViewModel[] HeaderRows { get; set; }

        public override string ToString()
        {
            // A null product list counts as 0, so the result is "0 products".
            return $"{this.Products?.Count ?? 0} products";
        }
    }
}
