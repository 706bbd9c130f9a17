/*
 * Rounds a Money amount with the matching Math.Round overload and wraps the result in a new Money
 * of the same currency. The overloads without a mode use Math.Round's default round-half-to-even,
 * so 2.5 becomes 2 and 3.5 becomes 4.
 */
using Jaldazo.Utils.Money;
using System;

namespace Jaldazo.Utils.Extensions
{
	public static class MathExtensions
	{
		public static Money.Money Round(this Money.Money value)
		{
			return new Money.Money(Math.Round(value.Amount), value.CurrencyCode);
		}

		public static Money.Money Round(this Money.Money value, int decimals)
		{
			return new Money.Money(Math.Round(value.Amount, decimals), value.CurrencyCode);
		}

		public static Money.Money Round(this Money.Money value, MidpointRounding mode)
		{
			return new Money.Money(Math.Round(value.Amount, mode), value.CurrencyCode);
		}

		public static Money.Money Round(this Money.Money value, int decimals, MidpointRounding mode)
		{
			return new Money.Money(Math.Round(value.Amount, decimals, mode), value.CurrencyCode);
		}
	}
}
