// Stands in for the Android host (Mono.Android's Android.Graphics): colours, bitmaps, canvases and colour filters as the Android head (012) uses them.
using System;
using System.Globalization;

namespace Android.Graphics
{
	/// <summary>An ARGB colour.</summary>
	public struct Color
	{
		readonly int argb;

		public Color (int argb) { this.argb = argb; }
		public Color (byte r, byte g, byte b, byte a) { argb = a << 24 | r << 16 | g << 8 | b; }

		public byte A => (byte) (argb >> 24);
		public byte R => (byte) (argb >> 16);
		public byte G => (byte) (argb >> 8);
		public byte B => (byte) argb;

		public static Color Black => new Color (unchecked ((int) 0xFF000000));
		public static Color White => new Color (unchecked ((int) 0xFFFFFFFF));
		public static Color Transparent => new Color (0);

		/// <summary>#RRGGBB or #AARRGGBB; anything else throws, as on Android.</summary>
		public static Color ParseColor (string colorString)
		{
			// Names such as red are rejected here, unlike Android, which also accepts a set of
			// colour names.
			if (colorString == null || colorString.Length < 1 || colorString [0] != '#' || (colorString.Length != 7 && colorString.Length != 9)
				|| !uint.TryParse (colorString.Substring (1), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out var v))
				throw new ArgumentException ("Unknown color");
			return new Color (unchecked ((int) (colorString.Length == 7 ? 0xFF000000 | v : v)));
		}

		public static implicit operator int (Color c) => c.argb;

		public override string ToString () => "#" + ((uint) argb).ToString ("X8");
	}

	public sealed partial class Bitmap
	{
		Bitmap (int width, int height) { Width = width; Height = height; }

		public int Width { get; }
		public int Height { get; }

		/// <summary>
		/// The config is ignored and no pixels are kept in this stub; Android allocates pixel
		/// memory in that format.
		/// </summary>
		public static Bitmap CreateBitmap (int width, int height, Config config) => new Bitmap (width, height);

		public sealed class Config : Java.Lang.Object
		{
			Config () { }
			public static Config Argb8888 { get; } = new Config ();
		}
	}

	/// <summary>Named by the head (an alias), not used.</summary>
	public class Point : Java.Lang.Object { }

	public class Canvas : Java.Lang.Object
	{
		public Canvas (Bitmap bitmap) { Bitmap = bitmap; }
		public Bitmap Bitmap { get; }
	}

	public class ColorFilter : Java.Lang.Object { }

	public class PorterDuffColorFilter : ColorFilter
	{
		public PorterDuffColorFilter (Color color, PorterDuff.Mode mode) { Color = color; Mode = mode; }
		public Color Color { get; }
		public PorterDuff.Mode Mode { get; }
	}

	public class PorterDuff : Java.Lang.Object
	{
		public sealed class Mode : Java.Lang.Object
		{
			Mode (string name) { this.name = name; }
			readonly string name;
			public static Mode SrcIn { get; } = new Mode ("SRC_IN");
			public override string ToString () => name;
		}
	}
}
