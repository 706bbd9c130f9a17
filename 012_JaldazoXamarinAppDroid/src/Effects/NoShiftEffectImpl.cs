using Android.Views;
using Google.Android.Material.BottomNavigation;
using Xamarin.Forms;
using PlatformEffect = Xamarin.Forms.Platform.Android.PlatformEffect;

[assembly: ExportEffect(typeof(Jaldazo.XamarinApp.Droid.Effects.NoShiftEffectImpl), "NoShiftEffect")]

namespace Jaldazo.XamarinApp.Droid.Effects
{
    /// <summary>
    /// Keeps the labels of the bottom tabs in place: every tab shows its label, so selecting a tab
    /// no longer shifts the others. Nothing is undone in OnDetached.
    /// </summary>
    public class NoShiftEffectImpl : PlatformEffect
    {
        protected override void OnAttached()
        {
            // The tabbed page's renderer holds one layout; its second child is the bottom
            // navigation view. Without bottom tabs there is nothing to change.
            if (!(Container.GetChildAt(0) is ViewGroup layout) ||
                !(layout.GetChildAt(1) is BottomNavigationView bottomNavigationView))
            {
                return;
            }

            bottomNavigationView.LabelVisibilityMode = LabelVisibilityMode.LabelVisibilityLabeled;
        }

        protected override void OnDetached()
        {
        }
    }
}
