/*
 * Groups the menu, shop configuration, device settings and a read-only key-to-text map into one
 * object.
 */
using System.Collections.Generic;
using Jaldazo.Shop.ViewModels;
using Jaldazo.Shop.ViewModels.Api;

namespace Jaldazo.Shop.Api
{
    public class ApiShopData
    {
        public List<MenuItemViewModel> Menu { get; set; }
        public ApiShopConfiguration ApiShopConfiguration { get; set; }
        public ApiDeviceSettings DeviceSettings { get; set; }
        public IReadOnlyDictionary<string, string> Texts { get; set; }
    }
}
