/*
 * Sets the Android status bar to a given hex color with dark status bar icons, but only on API
 * level 23 or later; lower levels are left as they are. The window change is posted to the main
 * thread. The window is first prepared by clearing translucency and enabling system bar background
 * drawing, so that the new color is actually drawn.
 */
using Android.Graphics;
using Android.OS;
using Android.Views;

using Jaldazo.XamarinApp.DependencyServices;

using Plugin.CurrentActivity;

using Xamarin.Forms;

namespace Jaldazo.XamarinApp.Droid.DependencyServices
{
	public class StatusBarStyleManager : IStatusBarStyleManager
    {
        public void SetColoredStatusBar(string hexColor)
        {
            // Change statusbar color for Android 6.0 and above
            if ((int)Build.VERSION.SdkInt >= 23)
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    var window = GetCurrentWindow();
                    // Assigning the flag replaces whatever system UI visibility flags the decor
                    // view had, rather than adding to them.
                    window.DecorView.SystemUiVisibility = (StatusBarVisibility)SystemUiFlags.LightStatusBar;
                    // ParseColor takes strings such as "#RRGGBB" or "#AARRGGBB".
                    window.SetStatusBarColor(Android.Graphics.Color.ParseColor(hexColor));
                });
            }
        }

        Window GetCurrentWindow()
        {
            var window = CrossCurrentActivity.Current.Activity.Window;
            window.ClearFlags(WindowManagerFlags.TranslucentStatus);
            window.AddFlags(WindowManagerFlags.DrawsSystemBarBackgrounds);
            return window;
        }
	}
}
