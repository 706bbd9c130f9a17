/*
 * Exercises the Money value and MoneyRenderer: formatting with per-renderer currency symbols,
 * parsing, arithmetic and conversion within one currency, and the exceptions raised when
 * currencies mix.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Jaldazo.Utils.Extensions;
using Jaldazo.Utils.Money;
using Xunit;

namespace Jaldazo.Utils.Tests
{
    public class MoneyTests
    {
        /// <summary>
        /// The invariant culture gives ',' grouping and '.' decimals; only EUR and GBP have
        /// symbols.
        /// </summary>
        private static readonly MoneyRenderer Renderer = new MoneyRenderer(CultureInfo.InvariantCulture,
            new Dictionary<CurrencyCode, string> { { CurrencyCode.EUR, "€" }, { CurrencyCode.GBP, "£" } });

        /// <summary>
        /// 1234.5 EUR renders grouped with two decimals, noZeroDecimals drops ".00" from 12 GBP,
        /// and USD has no symbol in the map, so its code is printed.
        /// </summary>
        [Theory]
        [InlineData(1234.5, CurrencyCode.EUR, false, "€1,234.50")]
        [InlineData(12, CurrencyCode.GBP, true, "£12")]
        [InlineData(12, CurrencyCode.USD, false, "USD12.00")]
        public void RendersAmountWithCurrencySymbol(decimal amount, CurrencyCode currency, bool noZeroDecimals, string expected)
        {
            Assert.Equal(expected, Renderer.MoneyAsString(new Money.Money(amount, currency), noZeroDecimalPlaces: noZeroDecimals));
        }

        /// <summary>Each renderer prints the symbol of its own map, also for a culture and currency another one
        /// rendered before.</summary>
        [Fact]
        public void RenderersKeepTheirOwnSymbols()
        {
            var money = new Money.Money(5m, CurrencyCode.EUR);
            Assert.Equal("€5.00", Renderer.MoneyAsString(money));
            Assert.Equal("Euro5.00", new MoneyRenderer(CultureInfo.InvariantCulture, new Dictionary<CurrencyCode, string> { { CurrencyCode.EUR, "Euro" } }).MoneyAsString(money));
        }

        [Fact]
        public void RendersStarredFixedPointAndParses()
        {
            var money = new Money.Money(9.99m, CurrencyCode.EUR);
            // The starred form adds "*" after the amount, the fixed-point form has no symbol, and
            // ToString puts the code before the amount with a space.
            Assert.Equal("€9.99*", Renderer.MoneyStarredAsString(money));
            Assert.Equal("9.99", Renderer.MoneyFixedPointInvariantAsString(money));
            Assert.Equal(money, Renderer.Parse("€9.99", CurrencyCode.EUR));
            Assert.Equal("EUR 9.99", money.ToString());
        }

        [Fact]
        public void ArithmeticKeepsCurrency()
        {
            var price = new Money.Money(10m, CurrencyCode.EUR);
            // 10 + 2 × 10 + 10 / 4 = 10 + 20 + 2.5 = 32.5 EUR.
            var total = new[] { price, 2 * price, price / 4 }.Sum(CurrencyCode.EUR);

            Assert.Equal(new Money.Money(32.5m, CurrencyCode.EUR), total);
            // 10 − 32.5 = −22.5 is already negative, so EnsureIsNegative keeps it and
            // EnsureIsPositive flips the sign.
            Assert.Equal(new Money.Money(-22.5m, CurrencyCode.EUR), (price - total).EnsureIsNegative());
            Assert.Equal(new Money.Money(22.5m, CurrencyCode.EUR), (price - total).EnsureIsPositive());
            Assert.True(total > price && price <= total);
            // 10 EUR at a rate of 1.5 gives 15 USD.
            Assert.Equal(new Money.Money(15m, CurrencyCode.USD), price.Convert(CurrencyCode.USD, 1.5m));
            // Converting to the same currency returns the same instance and ignores the rate of 2.
            Assert.Same(price, price.Convert(CurrencyCode.EUR, 2m));
        }

        [Fact]
        public void MixingCurrenciesThrows()
        {
            var eur = new Money.Money(1m, CurrencyCode.EUR);
            var usd = new Money.Money(1m, CurrencyCode.USD);

            Assert.Throws<ArgumentException>(() => eur + usd);
            Assert.Throws<ArgumentException>(() => eur < usd);
            Assert.Throws<ArgumentException>(() => new[] { usd }.Sum(CurrencyCode.EUR));
            // Equality across currencies does not throw; it is just false.
            Assert.NotEqual(eur, usd);
        }
    }
}
