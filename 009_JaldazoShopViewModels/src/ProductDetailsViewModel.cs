/*
 * Detail data for one product: id, incentive, ratings, three lists of suggested products, texts,
 * item number, URL, variations and an attribute box. Its string form is just the id, e.g. "42".
 */
using System;
using System.Collections.Generic;

namespace Jaldazo.Shop.ViewModels
{
    public class ProductDetailsViewModel : ViewModelBase
    {
        public int Id { get; set; }

        public IncentiveViewModel Incentive { get; set; }

        public RatingsViewModel Ratings { get; set; }
        /// <summary>
        /// The suggestion lists are plain enumerables, so they may be deferred queries that are
        /// evaluated each time they are enumerated.
        /// </summary>
        public IEnumerable<ProductViewModel> SuggestedProducts { get; set; }

        public IEnumerable<ProductViewModel> SuggestedManufacturerProducts { get; set; }

        public IEnumerable<ProductViewModel> SuggestedLineProducts { get; set; }

        public String DetailedText { get; set; }

        public String ItemNumber { get; set; }

        public String IngredientsText { get; set; }

        public String Url { get; set; }

        public IEnumerable<ProductVariationViewModel> Variations { get; set; }

        public ProductAttributesBoxViewModel ProductAttributesBoxViewModel { get; set; }


        public override string ToString()
        {
            return Id.ToString();
        }
    }
}
