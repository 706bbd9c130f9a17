// Stands in for the Android host (Mono.Android's Android.Text): Linkify marks the links of a text view; the movement method lets them be tapped.
using System.Collections.Generic;
using Android.Widget;
using Java.Lang;
using Java.Util.Regex;

namespace Android.Text.Method
{
	public interface IMovementMethod : Android.Runtime.IJavaObject, Java.Interop.IJavaPeerable { }

	public class LinkMovementMethod : Java.Lang.Object, IMovementMethod
	{
		static LinkMovementMethod instance;
		public static IMovementMethod Instance => instance ?? (instance = new LinkMovementMethod ());
	}
}

namespace Android.Text.Util
{
	public static class Linkify
	{
		public interface IMatchFilter : Android.Runtime.IJavaObject, Java.Interop.IJavaPeerable
		{
			bool AcceptMatch (ICharSequence s, int start, int end);
		}

		public interface ITransformFilter : Android.Runtime.IJavaObject, Java.Interop.IJavaPeerable
		{
			string TransformUrl (Matcher match, string url);
		}

		/// <summary>Links each match of the pattern in the view's text that the match filter accepts, to the
		/// scheme plus the URL the transform filter gives.</summary>
		public static bool AddLinks (TextView text, Pattern pattern, string scheme, IMatchFilter matchFilter, ITransformFilter transformFilter)
		{
			var s = text.Text ?? "";
			var seq = new CharSequence (s);
			var m = pattern.Matcher (s);
			var found = false;
			while (m.Find ()) {
				if (matchFilter != null && !matchFilter.AcceptMatch (seq, m.Start (), m.End ()))
					continue;
				var url = transformFilter != null ? transformFilter.TransformUrl (m, m.Group ()) : m.Group ();
				text.Links.Add (new TextView.Link (m.Start (), m.End (), scheme + url));
				found = true;
			}
			return found;
		}

		sealed class CharSequence : Java.Lang.Object, ICharSequence
		{
			readonly string value;
			public CharSequence (string value) { this.value = value; }
			public override string ToString () => value;
		}
	}
}
