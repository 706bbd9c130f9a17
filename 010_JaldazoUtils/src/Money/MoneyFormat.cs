using System;

namespace Jaldazo.Utils.Money
{
	/// <summary>
	/// =============================================================================
	/// Money Extensions
	/// -----------------------------------------------------------------------------
	/// </summary>
	public static class MoneyFormat
	{
		/// <summary>
		/// These four are standard .NET numeric format strings, used with ToString(format) and the
		/// current culture.
		/// </summary>
		public const String Currency = "C";
		public const String FixedPoint = "F";
		public const String Numeric = "N";
		public const String Percent = "P";

		// 2019-08-15 - added for not losing + token when formatting
		public const String WithSigns = "+#,##0.00;-#,##0.00;#,##0.00";
	}
}
