/*
 * An order position that carries display-ready strings for price, attributes, single costs and
 * units.
 */
namespace Jaldazo.Shop.ViewModels
{
    public class OrderPositionRenderViewModel : OrderPositionBaseModel
    {
        public string RenderedPrice { get; set; }
        public string Attributes { get; set; }
        public string SingleCosts { get; set; }
        public string Price { get; set; }
        public string Units { get; set; }
    }
}
