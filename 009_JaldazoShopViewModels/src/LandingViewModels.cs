using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Input;
using Jaldazo.Utils.Base.Services;
using Newtonsoft.Json;

namespace Jaldazo.Shop.ViewModels
{
    /// <summary>
    /// Two products side by side; the right one may be missing.
    /// </summary>
    public class TwoProductViewModel : RowControlBaseViewModel
    {
        public ProductViewModel LeftProduct { get; set; }
        public ProductViewModel RightProduct { get; set; }

        /// <summary>
        /// What a tap on either product runs, with the product as parameter.
        /// </summary>
        [JsonIgnore]
        public ICommand TappedCommand { get; set; }
    }

    /// <summary>
    /// A row of products to swipe through, and what each tile shows.
    /// </summary>
    public class ProductSliderViewModel : RowControlBaseViewModel
    {
        public ObservableCollection<ProductViewModel> Items { get; set; }
        public bool ShowItemText { get; set; }
        public bool ShowItemPrice { get; set; }
        public bool ShowItemBadge { get; set; }

        public override bool CanBeAlternate() => true;
    }

    /// <summary>
    /// An image tile with a caption (Text, Text2) over it, full or half width.
    /// </summary>
    public class MediaTeaserFullViewModel : RowControlBaseViewModel
    {
        public bool Half { get; set; }
        public bool HasMargin { get; set; }
        public string Text2 { get; set; }
        public string ImageOverlayColor { get; set; }
    }

    /// <summary>
    /// ImageAspect names a Xamarin.Forms Aspect; ImageHeight 0 or less leaves the height to the
    /// image.
    /// </summary>
    public class MediaTeaserViewModel : MediaTeaserFullViewModel
    {
        public string ImageAspect { get; set; }
        public int ImageHeight { get; set; }
    }

    /// <summary>
    /// Images with texts to swipe through.
    /// </summary>
    public class ImageTextSliderViewModel : RowControlBaseViewModel
    {
        public List<NavigationImage> Items { get; set; }
        public bool ShowText { get; set; }
        public string ImageOverlayColor { get; set; }
    }

    public class ImageTextSliderLargeViewModel : ImageTextSliderViewModel
    {
    }

    /// <summary>
    /// An entry of the main menu; it starts a search (SearchNavigation) or opens its reference.
    /// </summary>
    public class MainMenuRowViewModel : RowControlBaseViewModel
    {
    }

    /// <summary>
    /// The filter and sort bar over a product list.
    /// </summary>
    public class FilterControlViewModel : RowControlBaseViewModel
    {
    }

    /// <summary>
    /// Tells that the search for SearchTerm found nothing.
    /// </summary>
    public class NoResultsFoundViewModel : RowControlBaseViewModel
    {
        public NoResultsFoundViewModel()
        {
        }

        public NoResultsFoundViewModel(string searchTerm)
        {
            SearchTerm = searchTerm;
        }

        public string SearchTerm { get; set; }
    }

    /// <summary>
    /// See-through space of Height units, so a list starts below its header image.
    /// </summary>
    public class TransparentAreaViewModel : RowControlBaseViewModel
    {
        public double Height { get; set; }
    }

    /// <summary>
    /// The state of one of the user's orders, on the dashboard.
    /// </summary>
    public class OrderStateViewModel : RowControlBaseViewModel
    {
        public int OrderId { get; set; }
        public int ArticlesCount { get; set; }
        public string[] PositionImageUrls { get; set; }
        public string ShippingStateText { get; set; }

        /// <summary>
        /// The texts for the view's binding, which cannot bind the static ViewModelBase.LanguageService.
        /// </summary>
        [JsonIgnore]
        public new ILanguageService LanguageService => ViewModelBase.LanguageService;
    }
}
