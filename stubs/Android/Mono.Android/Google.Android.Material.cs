// Stands in for Material Components (Xamarin.Google.Android.Material) as the Android head (012) uses them: the bottom navigation view keeps its label mode.
using Android.Content;
using Android.Views;

namespace Google.Android.Material.BottomNavigation
{
	public class BottomNavigationView : ViewGroup
	{
		public BottomNavigationView (Context context) : base (context) { }

		/// <summary>One of LabelVisibilityMode's values; auto (-1) at first.</summary>
		public int LabelVisibilityMode { get; set; } = -1;
	}

	public static class LabelVisibilityMode
	{
		public const int LabelVisibilityLabeled = 1;
	}
}
