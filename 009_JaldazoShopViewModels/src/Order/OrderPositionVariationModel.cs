namespace Jaldazo.Shop.ViewModels.Order
{
    public class OrderPositionVariationModel : OrderPositionBaseModel
    {
        /// <summary>
        /// Gets or sets the variation id.
        /// </summary>
        /// <value>The variation id.</value>
        public int VariationId { get; set; }

        /// <summary>
        /// This is null when not set, whereas VariationId falls back to 0.
        /// </summary>
        public int? VirtualSetVariationId { get; set; }
    }
}
