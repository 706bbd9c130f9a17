namespace Jaldazo.Utils.Extensions
{
	/// <summary>
	/// Only NoColumns has an explicit value; the rest take 1, 2 and 3 in declaration order. Because
	/// NoColumns is 0, it is what default(EmptyLineBehavior) gives.
	/// </summary>
	public enum EmptyLineBehavior
	{
		/// <summary>
		/// Empty lines are turned into a line without any columns. This is the default method.
		/// </summary>
		NoColumns = 0,
		/// <summary>
		/// Empty lines are turned into a line with just one string, which is a empty string.
		/// </summary>
		EmptyColumn,
		/// <summary>
		/// Empty lines are skipped over, the parser never sees them at all.
		/// </summary>
		Ignore,
		/// <summary>
		/// Empty lines are treated as the end of the input, and thus no further fields are read.
		/// </summary>
		EndOfFile,
	}
}
