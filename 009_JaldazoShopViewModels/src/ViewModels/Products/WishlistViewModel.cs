using System.Collections.Generic;
using Jaldazo.Shop.ViewModels.Ui;

namespace Jaldazo.Shop.ViewModels.ViewModels.Products
{
    /// <summary>
    /// The user's wishlist: its products and the buttons shown under them.
    /// </summary>
    public class WishlistViewModel : ViewModelBase
    {
        public List<ProductViewModel> Products { get; set; }
        public ButtonListViewModel ButtonVM { get; set; }
    }
}
