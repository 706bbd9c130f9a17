/*
 * An order position with optional variation references and a gift wrap flag.
 */
namespace Jaldazo.Shop.ViewModels
{
    public class OrderPositionViewModel : OrderPositionBaseModel
    {
        public int? VariationId { get; set; }
        public int? VirtualSetVariationId { get; set; }
        public bool GiftWrapSelected { get; set; }
    }
}
