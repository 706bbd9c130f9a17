// Stands in for the Android host (Mono.Android's Android.OS): what the Android head (012) uses: the persistable bundle, the build version, window tokens.
using Android.Runtime;

namespace Android.OS
{
	public sealed class PersistableBundle : Java.Lang.Object { }

	public enum BuildVersionCodes
	{
		Lollipop = 21,
		M = 23,
		O = 26,
		R = 30,
	}

	public static class Build
	{
		public static class VERSION
		{
			/// <summary>The host stands in for an Android 11 (API 30) device.</summary>
			public static BuildVersionCodes SdkInt => BuildVersionCodes.R;
		}
	}

	public interface IBinder : IJavaObject, Java.Interop.IJavaPeerable { }

	public class Binder : Java.Lang.Object, IBinder { }
}
