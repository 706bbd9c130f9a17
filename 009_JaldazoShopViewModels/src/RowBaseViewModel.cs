namespace Jaldazo.Shop.ViewModels
{
    /// <summary>
    /// One row of a cart, checkout or order page.
    /// </summary>
    public class RowBaseViewModel : ViewModelBase
    {
        /// <summary>
        /// Whether the checkout page shows this row too, not only the cart.
        /// </summary>
        public bool ShowInCheckout { get; set; }
    }
}
