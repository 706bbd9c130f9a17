/*
 * Carries a user's order overviews and a success flag; All writes a $type for every item, whatever
 * its runtime type.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Jaldazo.Shop.ViewModels
{
    public class ApiUserOrdersResponse
    {
        [JsonProperty(ItemTypeNameHandling = TypeNameHandling.All)]
        public List<OrdersOverviewViewModel> Orders { get; set; }

        public bool Success { get; set; }
    }
}
