/*
 * A pair counts as empty when key and value are both null (the default) or both empty strings; a
 * mix such as (null, "") is not empty.
 */
using System.Collections.Generic;

namespace Jaldazo.Utils.Extensions
{
	public static class KeyValuePairExtensions
	{
		public static bool IsEmpty(this KeyValuePair<string, string> self)
		{
			if (self.Equals(default(KeyValuePair<string, string>)) || self.Equals(new KeyValuePair<string, string>(string.Empty, string.Empty)))
			{
				return true;
			}

			return false;
		}
	}
}
