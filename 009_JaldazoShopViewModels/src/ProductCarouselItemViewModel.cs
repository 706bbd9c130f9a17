/*
 * A navigation item for one product in a carousel. The constructor sets ReferenceType to Product.
 * Every other property follows a compare-then-notify pattern: a change notification is raised only
 * when the stored value actually changes. ToString joins the manufacturer and the description for
 * display.
 */
namespace Jaldazo.Shop.ViewModels
{
    public class ProductCarouselItemViewModel : NavigationBase, IImageUrl
    {
        public ProductCarouselItemViewModel()
        {
            // Set here so that each new instance navigates to a product, until a caller assigns
            // another reference type.
            ReferenceType = ReferenceTypeEnum.Product;
        }

        private string _imageUrl;
        private int _productId;
        private string _manufacturer;
        private string _line;
        private string _description;
        private int _categoryId;

        public string ImageUrl
        {
            get => _imageUrl;
            set
            {
                // Compared by value; the int properties below use the same check, so setting 0 on
                // a fresh instance raises nothing.
                if (_imageUrl != value)
                {
                    _imageUrl = value;
                    RaisePropertyChanged(nameof(ImageUrl));
                }
            }
        }
        
        public int ProductId
        {
            get => _productId;
            set
            {
                if (_productId != value)
                {
                    _productId = value;
                    RaisePropertyChanged(nameof(ProductId));
                }
            }
        }

        public string Manufacturer
        {
            get => _manufacturer;
            set
            {
                if (_manufacturer != value)
                {
                    _manufacturer = value;
                    RaisePropertyChanged(nameof(Manufacturer));
                }
            }
        }

        public string Line
        {
            get => _line;
            set
            {
                if (_line != value)
                {
                    _line = value;
                    RaisePropertyChanged(nameof(Line));
                }
            }
        }

        public string Description
        {
            get => _description;
            set
            {
                if (_description != value)
                {
                    _description = value;
                    RaisePropertyChanged(nameof(Description));
                }
            }
        }

        public int CategoryId
        {
            get => _categoryId;
            set
            {
                if (_categoryId != value)
                {
                    _categoryId = value;
                    RaisePropertyChanged(nameof(CategoryId));
                }
            }
        }

        public override string ToString()
        {
            // A null or empty description gives just Manufacturer. Manufacturer "M" with
            // description "D" gives "M - D", and a null Manufacturer with description "D" gives "
            // - D".
            if (string.IsNullOrEmpty(Description))
            {
                return Manufacturer;
            }
            return Manufacturer + " - " + Description;
        }
    }
}
