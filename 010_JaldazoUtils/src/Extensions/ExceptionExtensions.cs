/*
 * Lazily walks an exception and its InnerException chain, yielding the outer exception first and
 * the innermost last; a null input yields nothing.
 */
using System;
using System.Collections.Generic;

namespace Jaldazo.Utils.Extensions
{
	public static class ExceptionExtensions
	{
		public static IEnumerable<Exception> ListInnerExceptions(this Exception e)
		{
			var currentEx = e;
			while (currentEx != null)
			{
				yield return currentEx;
				currentEx = currentEx.InnerException;
			}
		}
	}
}
