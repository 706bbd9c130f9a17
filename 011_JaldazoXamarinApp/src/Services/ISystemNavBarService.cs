namespace Jaldazo.XamarinApp.Services
{
    /// <summary>
    /// This interface allows platform specific code to get the height and possible existance of the android navbar so it can be substracted from the content layout.
    /// </summary>
    public interface ISystemNavBarService
    {
        /// <summary>
        /// Android may have no soft keys at all, in which case no height should be subtracted.
        /// </summary>
        bool HasSoftKeys();

        /// <summary>
        /// Gives the actual bar height, which the layout subtracts from content.
        /// </summary>
        double GetRealHeight();
    }
}
