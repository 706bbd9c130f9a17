namespace Jaldazo.Shop.ViewModels
{
    /// <summary>
    /// A navigation target shown as an image.
    /// </summary>
    public class NavigationImage : NavigationBase, IImageUrl
    {
        public string ImageUrl { get; set; }
    }

    /// <summary>
    /// A row showing one image, Height units high.
    /// </summary>
    public class ImageViewModel : RowControlBaseViewModel
    {
        public double Height { get; set; }
    }
}
