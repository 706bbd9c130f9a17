/*
 * Builds a service token by joining the API token for an app version, a '|' and the current UTC
 * time in round-trip "O" format. Validation parses a token back and compares only its token part,
 * ordinally, with the token for the version; the timestamp is parsed but not compared.
 */
using System;

namespace Jaldazo.Utils.Api
{
	public static class ApiVersion
	{
		public static string V1_0 = "1.0";



	}

	public class ApiTokenManager
	{
		internal static string GetApiToken(string appVersion)
		{
			if (appVersion.StartsWith("1."))
			{
				return "YOUR_API_TOKEN";
			}

			return null;
		}

		internal static string CreateServiceToken(string apiToken, DateTime date)
		{
			return apiToken + "|" + date.ToString("O", System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string CreateServiceToken(string appVersion)
		{
			return CreateServiceToken(GetApiToken(appVersion), DateTime.Now.ToUniversalTime());
		}

		public bool ValidateServiceToken(string appVersion, string serviceToken)
		{
			var apiToken = GetApiToken(appVersion);
			return String.CompareOrdinal(ParseServiceToken(serviceToken).Item1, apiToken) == 0;
		}

		internal static Tuple<string, DateTime> ParseServiceToken(string serviceToken)
		{
			var tokenParts = serviceToken.Split('|');

			// Text before the first '|' is the token. The second part must parse exactly in "O"
			// format, or ParseExact throws.
			return new Tuple<string, DateTime>(tokenParts[0], DateTime.ParseExact(tokenParts[1], "O", System.Globalization.CultureInfo.InvariantCulture));
		}
	}
}
