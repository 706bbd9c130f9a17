namespace Jaldazo.XamarinApp.Core
{
    /// <summary>
    /// Layout measures shared by the templates.
    /// </summary>
    public static class Constants
    {
        /// <summary>
        /// Gap between the items of a grid of products, in units.
        /// </summary>
        public const double GridItemContentSpacing = 8;
    }
}
