// Stands in for the Android host (Mono.Android's Android.Widget): text views, edit texts and image views that keep what the code sets.
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Text.Method;
using Android.Views;

namespace Android.Widget
{
	public class TextView : View
	{
		string text;

		public TextView (Context context) : base (context) { }

		/// <summary>Setting the text drops the links marked on the old one.</summary>
		public string Text { get => text; set { text = value; Links.Clear (); } }
		/// <summary>Text size in pixels.</summary>
		public float TextSize { get; set; } = 42f;
		/// <summary>Letter spacing in ems.</summary>
		public float LetterSpacing { get; set; }
		public IMovementMethod MovementMethod { get; set; }
		/// <summary>The drawable of the text cursor (API 29).</summary>
		public Drawable TextCursorDrawable { get; set; }
		public Color LinkTextColor { get; private set; }
		public bool IncludeFontPadding { get; private set; } = true;

		/// <summary>The links Linkify marked: text range and URL.</summary>
		public List<Link> Links { get; } = new List<Link> ();

		public void SetLinkTextColor (Color color) => LinkTextColor = color;
		public void SetIncludeFontPadding (bool includepad) => IncludeFontPadding = includepad;

		public sealed class Link
		{
			public Link (int start, int end, string url) { Start = start; End = end; Url = url; }
			public int Start { get; }
			public int End { get; }
			public string Url { get; }
		}
	}

	public class EditText : TextView
	{
		public EditText (Context context) : base (context) { }
	}

	public class ImageView : View
	{
		public ImageView (Context context) : base (context) { }

		public Drawable Drawable { get; private set; }
		public ColorFilter ColorFilter { get; private set; }

		public void SetImageDrawable (Drawable drawable) => Drawable = drawable;
		public void SetColorFilter (ColorFilter cf) => ColorFilter = cf;
	}
}
