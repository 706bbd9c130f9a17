using Jaldazo.Shop.ViewModels;

namespace Jaldazo.XamarinApp.ViewModels.Addresses
{
    /// <summary>
    /// Base of the view models behind a counter badge; the pages only hold one, calling none of
    /// its members.
    /// </summary>
    public abstract class CounterViewModelBase : ViewModelBase
    {
    }

    /// <summary>
    /// The counter of the wishlist items.
    /// </summary>
    public class WishListCounterViewModel : CounterViewModelBase
    {
    }
}
