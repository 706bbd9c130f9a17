/*
 * Static setup helpers. InitTabbedNavigation sets the bar colors, text and tab colors and the
 * height of a FreshMvvm tabbed container, and InitTokens does nothing.
 */
using FreshMvvm;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.AndroidSpecific;

namespace Jaldazo.XamarinApp.Core
{
    /// <summary>
    /// Holds initialization code.
    /// </summary>
    public class Init
    {
        public static void InitTokens()
        {
        }

        public static void InitTabbedNavigation(FreshTabbedNavigationContainer tabbed)
        {
            tabbed.BarBackgroundColor = Color.FromHex("#fefefd");
            tabbed.BarTextColor = Color.FromHex("#C3C3C3");
            tabbed.HeightRequest = 84;
            tabbed.SelectedTabColor = Color.Black;
            tabbed.UnselectedTabColor = Color.FromHex("#afa6a2");

            // On Android the tab bar moves to the bottom and swiping between tabs is turned off.
            // Platform-specific calls like these have no effect on other platforms.
            tabbed.On<Android>().SetToolbarPlacement(
                Xamarin.Forms.PlatformConfiguration.AndroidSpecific.ToolbarPlacement.Bottom);
            tabbed.On<Android>().SetIsSwipePagingEnabled(false);
        }
    }
}
