/*
 * Int formatting that converts to decimal for percent text and uses
 * DecimalExtensions.JavaScriptCulture for JavaScript number text.
 */
namespace Jaldazo.Utils.Extensions
{
	public static class IntExtensions
	{
		public static string ToPercentString(this int value)
		{
			return ((decimal)value).ToPercentString();
		}

		public static string JavaScriptNumberEncode(this int value)
		{
			return value.ToString(DecimalExtensions.JavaScriptCulture);
		}
	}
}
