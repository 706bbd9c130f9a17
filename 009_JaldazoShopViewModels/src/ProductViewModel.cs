using Jaldazo.Utils.DataAccess;

namespace Jaldazo.Shop.ViewModels
{
    public class ProductViewModel : RowControlBaseViewModel
    {
        public PriceDisplayFlags PriceDisplayFlags { get; set; }
    }

    public class ProductVariationViewModel : ViewModelBase
    {
    }

    public class RatingsViewModel : ViewModelBase
    {
    }

    public class MenuItemViewModel : NavigationBase
    {
    }
}
