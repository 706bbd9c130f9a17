// Stands in for the Android host (Mono.Android's Android.Content.Res): the device's resources as the Android head (012) reads them.
using System;
using System.Collections.Generic;
using Android.Graphics.Drawables;
using Android.Util;

namespace Android.Content.Res
{
	public class Resources : Java.Lang.Object
	{
		/// <summary>The host device: a 1080x1920 phone at density 3 with a 48 dp navigation bar.</summary>
		public static Resources System { get; } = new Resources ();

		static readonly Dictionary<string, int> dimensions = new Dictionary<string, int> {
			["android:dimen/navigation_bar_height"] = 144,
			["android:dimen/status_bar_height"] = 72,
		};
		static readonly List<string> names = new List<string> (dimensions.Keys);

		public DisplayMetrics DisplayMetrics { get; } = new DisplayMetrics { Density = 3f, WidthPixels = 1080, HeightPixels = 1920 };

		/// <summary>The id of a named resource, 0 when there is none.</summary>
		public int GetIdentifier (string name, string defType, string defPackage)
		{
			var i = names.IndexOf (defPackage + ":" + defType + "/" + name);
			return i < 0 ? 0 : 0x01050000 + i;
		}

		public int GetDimensionPixelSize (int id)
		{
			var i = id - 0x01050000;
			if (i < 0 || i >= names.Count)
				throw new NotFoundException ("Resource ID #0x" + id.ToString ("x"));
			return dimensions [names [i]];
		}

		/// <summary>The app's drawables are blank placeholders: each id gives a transparent drawable.</summary>
		public Drawable GetDrawable (int id)
		{
			if (id == 0)
				throw new NotFoundException ("Resource ID #0x0");
			return new ColorDrawable (Android.Graphics.Color.Transparent);
		}

		public class NotFoundException : Exception
		{
			public NotFoundException (string message) : base (message) { }
		}
	}
}
