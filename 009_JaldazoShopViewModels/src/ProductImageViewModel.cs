/*
 * One product image: its URL, a display order and the variation it belongs to; both numbers
 * default to zero.
 */
namespace Jaldazo.Shop.ViewModels
{
    public class ProductImageViewModel : IImageUrl, IViewModel
    {
        /// <summary>
        /// 1 x Resolutions
        /// </summary>
        public string ImageUrl { get; set; }

        /// <summary>
        /// DisplayOrder
        /// </summary>
        public int DisplayOrder { get; set; } = default(int);

        public int VariationId { get; set; } = default(int);
    }
}
