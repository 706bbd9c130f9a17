namespace Jaldazo.Shop.ViewModels
{
    /// <summary>
    /// Unified ViewModel to represent all landing page types.
    /// </summary>
    public class HeaderPageViewModel : LandingPageViewModel
    {
        /// <summary>
        /// Adds a header image, search navigation and flags for an empty result and for the filter
        /// bar on top of the landing page fields.
        /// </summary>
        public ImageViewModel ContentHeaderImage { get; set; }

        public SearchNavigationViewModel SearchNavigation { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether we have no results
        /// </summary>
        public bool NoResults { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the filter bar is hidden
        /// </summary>
        public bool NoFilterBar { get; set; } = false;
    }
}
