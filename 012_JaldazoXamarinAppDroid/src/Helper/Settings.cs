using Android.OS;

namespace Jaldazo.XamarinApp.Droid.Helper
{
	public static class Settings
	{
		/// <summary>
		/// Android 5.0 (API 21) or later.
		/// </summary>
		public static bool IsLollipop => Build.VERSION.SdkInt >= BuildVersionCodes.Lollipop;
	}
}
