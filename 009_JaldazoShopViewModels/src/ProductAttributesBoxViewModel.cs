/*
 * A titled box of product attributes, each with a name, text and image; the attribute collection
 * starts empty.
 */
using System.Collections.ObjectModel;

namespace Jaldazo.Shop.ViewModels
{
    public class ProductAttributesBoxViewModel
    {
        public string Text { get; set; }

        public ObservableCollection<ProductAttributeViewModel> Attributes { get; set; } = new ObservableCollection<ProductAttributeViewModel>();
    }

    public class ProductAttributeViewModel
    {
        public string Name { get; set; }

        public string Text { get; set; }

        public string Image { get; set; }

        public override string ToString()
        {
            // A null Name or Text shows as empty, e.g. Name "Color" with a null Text gives "Color:
            // ".
            return this.Name + ": " + this.Text;
        }
    }
}
