using Android.Graphics.Drawables;

using AApplication = Android.App.Application;

namespace Jaldazo.XamarinApp.Droid.Helper
{
	public static class JaldazoHelper
	{
		static float Density => AApplication.Context.Resources.DisplayMetrics.Density;

		/// <summary>
		/// Device-independent pixels to pixels, e.g. 20 dp at density 3 gives 60 px.
		/// </summary>
		public static float ConvertDpToPx(int dp) => dp * Density;

		/// <summary>
		/// Scaled pixels to pixels; text is not scaled beyond the display density here.
		/// </summary>
		public static float ConvertSpToPx(this double sp) => (float)(sp * Density);

		/// <summary>
		/// An independent copy, so changing it (e.g. a tint) leaves the original as it is.
		/// </summary>
		public static Drawable GetDrawableCopy(Drawable drawable) => drawable.GetConstantState().NewDrawable().Mutate();
	}
}
