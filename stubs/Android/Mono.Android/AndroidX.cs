// Stands in for AndroidX (AppCompat and Core) as the Android head (012) uses them.
using Android.Graphics.Drawables;

namespace AndroidX.AppCompat.App
{
	public class AppCompatActivity : Android.App.Activity { }
}

namespace AndroidX.Core.Graphics.Drawable
{
	public static class DrawableCompat
	{
		public static void SetTint (Android.Graphics.Drawables.Drawable drawable, int tint) => drawable.SetTint (tint);
	}
}
