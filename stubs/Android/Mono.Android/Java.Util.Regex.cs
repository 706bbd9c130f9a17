// Stands in for the Android host (Mono.Android's Java.Util.Regex): patterns and matchers over .NET regular expressions.
namespace Java.Util.Regex
{
	public sealed class Pattern : Java.Lang.Object
	{
		Pattern (string regex) { Regex = new System.Text.RegularExpressions.Regex (regex); }

		internal System.Text.RegularExpressions.Regex Regex { get; }

		public static Pattern Compile (string regex) => new Pattern (regex);

		public static string Quote (string s) => System.Text.RegularExpressions.Regex.Escape (s);

		/// <summary>
		/// A null input matches as empty text here, whereas Java's Pattern.matcher throws
		/// NullPointerException.
		/// </summary>
		public Matcher Matcher (string input) => new Matcher (Regex.Match (input ?? ""));
	}

	public sealed class Matcher : Java.Lang.Object
	{
		internal Matcher (System.Text.RegularExpressions.Match match) { Match = match; }

		internal System.Text.RegularExpressions.Match Match { get; set; }

		public bool Find ()
		{
			if (Match == null || !Match.Success)
				return false;
			Current = Match;
			Match = Match.NextMatch ();
			return true;
		}

		System.Text.RegularExpressions.Match Current;
		public int Start () => Current.Index;
		public int End () => Current.Index + Current.Length;
		public string Group () => Current.Value;
	}
}
