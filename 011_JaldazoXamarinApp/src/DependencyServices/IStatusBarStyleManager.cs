/*
 * Platform service that colors the status bar from a hex color string.
 */
namespace Jaldazo.XamarinApp.DependencyServices
{
    public interface IStatusBarStyleManager
    {
        void SetColoredStatusBar(string hexColor);
    }
}
