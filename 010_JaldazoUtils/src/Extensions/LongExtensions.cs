namespace Jaldazo.Utils.Extensions
{
	public static class LongExtensions
	{
		/// <summary>
		/// Returns always a negative variant of the number
		/// </summary>
		public static long EnsureIsNegative(this long value)
		{
			// Zero and negatives are returned unchanged. For example 5 gives -5 and -3 gives -3.
			if (value <= 0)
			{
				return value;
			}

			return value * -1;
		}
	}
}
