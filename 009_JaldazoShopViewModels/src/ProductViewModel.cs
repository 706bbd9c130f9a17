using System.Collections.Generic;
using System.Windows.Input;
using Jaldazo.Utils.Base.Services;
using Jaldazo.Utils.DataAccess;
using Newtonsoft.Json;

namespace Jaldazo.Shop.ViewModels
{
    /// <summary>
    /// A product as lists and the product page show it, with its default variation.
    /// </summary>
    public class ProductViewModel : RowControlBaseViewModel
    {
        public int ArticleId { get; set; }
        public string Manufacturer { get; set; }
        public int ManufacturerId { get; set; }
        public string BrandImage { get; set; }
        public string Line { get; set; }
        public int LineId { get; set; }
        public string SecondCategory { get; set; }
        public int SecondCategoryId { get; set; }
        public string Description { get; set; }
        public string DescriptionByManufacturer { get; set; }
        public string AdditionalDescription { get; set; }
        public string DetailedDescription { get; set; }
        public string MediumImageUrl { get; set; }
        public ProductImageViewModel[] MediumImages { get; set; }

        /// <summary>
        /// The colours of the variations as hex strings.
        /// </summary>
        public List<string> Colors { get; set; }
        public int VariationsCount { get; set; }
        public string PlusVariationsText { get; set; }
        public int DefaultVariationId { get; set; }
        public ProductVariationViewModel DefaultVariation { get; set; }

        public decimal ArticleRating { get; set; }
        public int ArticleRatingAmount { get; set; }
        public string ArticleRatingAmountText { get; set; }

        public PriceDisplayFlags PriceDisplayFlags { get; set; }
        public string RenderStrikeThrough { get; set; }
        public bool RenderThirtyDaysLowestPrice { get; set; }
        public bool RenderFireIcon { get; set; }
        public bool IsNew { get; set; }
        public bool IsSale { get; set; }
        public string MarginIsSale { get; set; }
        public bool IsIncentive { get; set; }
        public bool AlternativeDisplayMode { get; set; }

        /// <summary>
        /// A placeholder tile shown while the list loads.
        /// </summary>
        public bool IsDummy { get; set; }

        /// <summary>
        /// The texts for the view's binding, which cannot bind the static ViewModelBase.LanguageService.
        /// </summary>
        [JsonIgnore]
        public new ILanguageService LanguageService => ViewModelBase.LanguageService;
    }

    /// <summary>
    /// One variation (size, colour ...) of a product with its prices and availability.
    /// </summary>
    public class ProductVariationViewModel : ViewModelBase
    {
        public int Id { get; set; }
        public string ArticleDescription { get; set; }
        public string Description { get; set; }
        public string Size { get; set; }
        public string ImageUrl { get; set; }
        public Availability Availability { get; set; }
        public string AvailabilityText { get; set; }

        /// <summary>
        /// The colour of AvailabilityText as a hex string; none shows green.
        /// </summary>
        public string AvailabilityColor { get; set; }
        public string FormattedPrice { get; set; }
        public string FormattedPricePer100 { get; set; }
        public string FormattedUvp { get; set; }
        public string FormattedDiscount { get; set; }
        public bool RenderDiscountBatch { get; set; }
        public string YouSaveText { get; set; }
        public string ThirtyDaysLowestPrice { get; set; }
        public bool RenderThirtyDaysLowestPrice { get; set; }
        public string RenderStrikeThrough { get; set; }
        public bool RenderFireIcon { get; set; }
        public bool IsPremium { get; set; }
    }

    /// <summary>
    /// Whether and from where a variation can be delivered; 0 means it cannot.
    /// </summary>
    public enum Availability
    {
        Available = 1,
        AvailableAdvancedOrder = 2,
        CentralOrder = 3,
        SpareWarehouse = 4,
    }
}
