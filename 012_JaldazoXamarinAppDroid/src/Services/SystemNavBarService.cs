/*
 * Reads the navigation bar height from the platform dimension "navigation_bar_height". HasSoftKeys
 * is true when that pixel height is positive. GetRealHeight divides the height by the display
 * density to get device-independent units, and returns 0 when no density is available.
 */
using Jaldazo.XamarinApp.Services;

using Plugin.CurrentActivity;

namespace Jaldazo.XamarinApp.Droid.Services
{
	public class SystemNavBarService : ISystemNavBarService
	{
		public bool HasSoftKeys()
		{
			var height = GetHeight();
			if (height > 0)
			{
				return true;
			}

			return false;
		}

		public double GetRealHeight()
		{
			var displayDensity = GetDisplayDensity();
			// A density of 0 would make the division meaningless, so 0 is returned instead.
			if (displayDensity == 0)
			{
				return 0;
			}

			var height = GetHeight();
			return GetFormsScreenValue(height, displayDensity);
		}

		int GetHeight()
		{
			var resources = CrossCurrentActivity.Current.AppContext.Resources;
			if (resources == null)
			{
				return 0;
			}

			var id = resources.GetIdentifier("navigation_bar_height", "dimen", "android");
			return resources.GetDimensionPixelSize(id);
		}

		float GetDisplayDensity()
		{
			var displayMetrics = Android.App.Application.Context.Resources?.DisplayMetrics;
			if (displayMetrics == null)
			{
				return 0;
			}

			return displayMetrics.Density;
		}

		/// <summary>
		/// Example: 126 px at density 3.0 gives 42.
		/// </summary>
		double GetFormsScreenValue(int androidScreenValue, float displayDensity) => androidScreenValue / displayDensity;
	}
}
