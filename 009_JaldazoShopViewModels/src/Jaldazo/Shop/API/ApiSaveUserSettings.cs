/*
 * Bundles an order with the user's new settings into a single object.
 */
using Jaldazo.Shop.ViewModels;
using Jaldazo.Shop.ViewModels.Api;
using Jaldazo.Utils.Money;

namespace Jaldazo.Shop.Api
{
    public class ApiSaveUserSettings
    {
        public ApiOrder Order { get; set; }
        public UserSettingsViewModel NewSettings { get; set; }
    }
}
