/*
 * Bundles several page view models with a success flag; nothing here requires exactly one of them
 * to be set.
 */
namespace Jaldazo.Shop.ViewModels
{
    public class MultiModelWrapper
    {
        public LandingPageViewModel LandingPageViewModel { get; set; }

        public HeaderPageViewModel HeaderPageViewModel { get; set; }

        public ProductListViewModel ProductListViewModel { get; set; }

        public ProductViewModel ProductViewModel { get; set; }

        public MenuItemViewModel MenuItemViewModel { get; set; }

        public bool Success { get; set; }
    }
}
