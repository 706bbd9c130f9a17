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

        /// <summary>
        /// A second text under Text, e.g. on a category's header image.
        /// </summary>
        public string Text2 { get; set; }
    }
}
