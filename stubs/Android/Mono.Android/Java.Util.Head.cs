// Stands in for the Android host (Mono.Android's Java.Util): the default locale, from the host's culture (en-US when it has none, as on Android).
using System.Globalization;

namespace Java.Util
{
	public sealed partial class Locale
	{
		Locale (CultureInfo culture)
		{
			Language = culture.TwoLetterISOLanguageName;
			var name = culture.Name;
			Country = name.Length > 3 && name [2] == '-' ? name.Substring (3).ToUpperInvariant () : "";
		}

		public static Locale Default => new Locale (CultureInfo.CurrentCulture.Name == "" ? new CultureInfo ("en-US") : CultureInfo.CurrentCulture);
		public string Language { get; }
		public string Country { get; }
	}
}
