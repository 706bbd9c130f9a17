/*
 * Builds a map from each CrossSellings member's numeric value to its name; the receiver value is
 * not read. Two members sharing a number would make Add throw.
 */
using System;
using System.Collections.Generic;

namespace Jaldazo.Utils.Enums
{
	public static class CrossSellingExtension
	{
		public static IDictionary<int, string> ToDictionary(this CrossSellings crossingSellings)
		{
			var dict = new Dictionary<int, string>();

			foreach (var val in Enum.GetValues(typeof(CrossSellings)))
			{
				dict.Add((int)val, val.ToString());
			}

			return dict;
		}
	}
}
