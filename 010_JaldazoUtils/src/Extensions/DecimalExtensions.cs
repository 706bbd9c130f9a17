/*
 * Formats decimal amounts as price strings, percentages and JavaScript-style numbers. The public
 * price methods each choose a format pattern and route through GetFormattedPriceInternal, which
 * appends a space and the currency symbol. That in turn calls GetFormattedPriceValueInternal,
 * which falls back to the current culture when no provider is given.
 */
using System;
using System.Globalization;

namespace Jaldazo.Utils.Extensions
{
    public static class DecimalExtensions
    {
        public static string GetFormattedPriceValue(this decimal value, string format = "#,##0.00", CultureInfo ci = null)
        {
            return value.GetFormattedPriceValueInternal(format, ci);
        }

        public static string GetFormattedPriceValueUs(this decimal value)
        {
            return value.GetFormattedPriceValueInternal("0.00", CultureInfo.InvariantCulture);
        }

        public static string GetFormattedPrice(this decimal value, IFormatProvider formatProvider = null, string currencySymbol = "€")
        {
            return value.GetFormattedPriceInternal("#,##0.00", formatProvider, currencySymbol);
        }

        public static string GetFormattedPriceWithoutCents(this decimal value, IFormatProvider formatProvider = null, string currencySymbol = "€")
        {
            // Decimal equality ignores scale, so 12.00m counts as whole and prints as "12 €",
            // while 12.5m keeps its cents as "12.50 €". Separators come from the provider.
            bool isIntValue = Math.Floor(value) == value;
            if (isIntValue)
            {
                return value.GetFormattedPriceInternal("#,##0", formatProvider, currencySymbol);
            }
            else
            {
                return value.GetFormattedPriceInternal("#,##0.00", formatProvider, currencySymbol);
            }
        }

        public static string GetFormattedPriceStar(this decimal value, IFormatProvider formatProvider = null, string currencySymbol = "€")
        {
            return GetFormattedPrice(value, formatProvider, currencySymbol) + "*";
        }

        public static string GetFormattedPriceWithSigns(this decimal value, IFormatProvider formatProvider = null, string currencySymbol = "€")
        {
            // The three sections cover positive, negative and zero values: 5 gives "+5.00", -5
            // gives "-5.00" and 0 gives "0.00", each followed by the symbol.
            return value.GetFormattedPriceInternal("+#,##0.00;-#,##0.00;#,##0.00", formatProvider, currencySymbol);
        }

        private static string GetFormattedPriceInternal(this decimal value, string format, IFormatProvider formatProvider, string currencySymbol)
        {
            return value.GetFormattedPriceValueInternal(format, formatProvider) + " " + currencySymbol;
        }

        private static string GetFormattedPriceValueInternal(this decimal value, string format, IFormatProvider formatProvider)
        {
            formatProvider = formatProvider ?? CultureInfo.CurrentCulture;
            return value.ToString(format, formatProvider);
        }

        public static string ToPercentString(this decimal value)
        {
            // The % specifier multiplies by 100 again, so the input is expected to be a percentage
            // already. For example, 12.5m becomes 0.125m and prints as "12.5%" in the current
            // culture.
            return (value / 100M).ToString("#0.##%");
        }

        // .NET Framework does not support ToString("R") for decimal
        internal static readonly CultureInfo JavaScriptCulture = CultureInfo.GetCultureInfo("en-US");
        public static string JavaScriptNumberEncode(this decimal value)
        {
            // The fixed en-US culture gives a period as the decimal separator and no grouping, so
            // 1234.5m produces "1234.5".
            return value.ToString(JavaScriptCulture);
        }
    }
}
