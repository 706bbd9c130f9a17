/*
 * Display data for one order position: article identifiers, descriptions, image URLs, price
 * strings and quantity, plus several computed display strings and flags. Only Amount raises change
 * notification; the other properties are plain storage.
 */
using Jaldazo.BL.DataAccess.Domain;
using Jaldazo.Utils.DataAccess;

namespace Jaldazo.Shop.ViewModels
{
    public class ApiOrderPositionRowViewModel : RowBaseViewModel
    {
        private int _amount;

        public int IdVariation { get; set; }
        public int IdRootCategory { get; set; }
        public string Manufacturer { get; set; }
        public string Line { get; set; }
        public string ArticleDescription { get; set; }
        public string VariationDescription { get; set; }
        public string AdditionalDescription { get; set; }

        /// <summary>
        /// Null parts become empty, so Line "X", ArticleDescription null and Size "M" give "X  M"
        /// with two spaces.
        /// </summary>
        public string LineDescSize
        {
            get { return $"{Line} {ArticleDescription} {Size}"; }
        }
        /// <summary>
        /// With ItemNumber "123" and an empty PricePer100 this yields "Artnr. 123"; with
        /// PricePer100 "P" it yields "Artnr. 123 | P".
        /// </summary>
        public string ItemNoDesc
        {
            get
            {
                if (string.IsNullOrEmpty(PricePer100))
                {
                    return $"Artnr. {ItemNumber}";
                }
                return $"Artnr. {ItemNumber} | {PricePer100}";
            }
        }
        /// <summary>
        /// True only when VariationImageUrl is non-empty.
        /// </summary>
        public bool ShowVariation
        {
            get { return !string.IsNullOrEmpty(VariationImageUrl); }
        }
        public string Discount { get; set; }

        public bool GiftWrapAvailable { get; set; }
        public bool GiftWrapSelected { get; set; }
        public string ProductImageUrl { get; set; }
        public string VariationImageUrl { get; set; }
        public bool AlternativeDisplayMode { get; set; }
        public string ItemNumber { get; set; }
        public string PricePer100 { get; set; }
        public string Size { get; set; }
        public int Amount { get => _amount; set => SetProperty(ref _amount, value); }
        public string AmountSize { get; set; }
        public string FormattedPrice { get; set; }
        public string FormattedSingePrice { get; set; }
        /// <summary>
        /// Never null: a null Discount becomes "".
        /// </summary>
        public string FormattedDiscount
        {
            get { return !string.IsNullOrEmpty(Discount) ? Discount : ""; }
        }
        public string FormattedUvp { get; set; }
        /// <summary>
        /// All three must hold: ProductVM is set, its PriceDisplayFlags include
        /// NearPriceDiscountBadge, and Discount is non-empty. With ProductVM null the result is
        /// false and the flags are never read.
        /// </summary>
        public bool RenderDiscountBatch
        {
            get { return ProductVM != null && ProductVM.PriceDisplayFlags.HasFlag(PriceDisplayFlags.NearPriceDiscountBadge) && !string.IsNullOrEmpty(Discount); }
        }

        /// <summary>
        /// Nur im Checkout verwenden um an den ProductVM die IDF für die Kontingente
        /// zuweisen zu können
        /// </summary>
        public ProductViewModel ProductVM { get; set; }

        public bool IsSoldOut { get; set; }
    }
}
