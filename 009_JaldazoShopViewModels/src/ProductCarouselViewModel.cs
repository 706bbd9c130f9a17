using System.Collections.Generic;
using System.Linq;
using Jaldazo.Utils.Extensions;

namespace Jaldazo.Shop.ViewModels
{
    /// <summary>
    /// This ViewModel represents a Carousel with <see cref="ProductViewModel"/>s as items.
    /// </summary>
    public class ProductCarouselViewModel : RowControlBaseViewModel
    {
        public ProductCarouselViewModel()
        {
        }
        /// <summary>
        /// Splits the products into pages of productsPerPartition each, at most maxPartitions pages;
        /// 14 products with the defaults of 6 and 3 give pages of 6, 6 and 2. Null products give
        /// an empty page list.
        /// </summary>
        public ProductCarouselViewModel(IEnumerable<ProductViewModel> products, int productsPerPartition = 6, int maxPartitions = 3)
        {
            this.ProductPages = products?.PartitionOnEnumerable(productsPerPartition).Take(maxPartitions).ToList() ?? new List<List<ProductViewModel>>();
        }

        private List<List<ProductViewModel>> _productPages;
        private MenuItemViewModel _headlineItem;

        public List<List<ProductViewModel>> ProductPages
        {
            get => _productPages;
            set => SetProperty(ref _productPages, value);
        }

        /// <summary>
        /// Always true for this row type.
        /// </summary>
        public override bool CanBeAlternate()
        {
            return true;
        }

        public MenuItemViewModel HeadlineItem
        {
            get => _headlineItem;
            set => SetProperty(ref _headlineItem, value);
        }
    }
}
