/*
 * Plain data for one shipping provider: an id, an image and a name.
 */
namespace Jaldazo.Shop.ViewModels
{
    public class ShippingProviderInfo
    {
        public int Id { get; set; }
        public string Image { get; set; }
        public string Name { get; set; }
    }
}
