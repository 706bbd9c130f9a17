namespace Jaldazo.Shop.ViewModels.ViewModels.Order
{
    /// <summary>
    /// A card in the cart telling about a free gift, with a button to it.
    /// </summary>
    public class IncentiveInfoCardViewModel : RowBaseViewModel
    {
        public string Text { get; set; }
        public string ButtonText { get; set; }
    }
}
