/*
 * Formats and parses Money values with .NET culture number formatting, using a currency symbol
 * chosen per currency. Every public method goes through
 * GetCachedCultureWithOverriddenCurrencySymbol, which clones the requested culture or the instance
 * culture, sets its CurrencySymbol from GetSymbol, and keeps the clone in a static cache shared by
 * all instances. MoneyAsString formats the amount, can strip an all-zero fractional part, and
 * fills a "{money}{star}" style template. The shorter public methods only pick argument
 * combinations for MoneyAsString.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using Jaldazo.Utils.Types;

namespace Jaldazo.Utils.Money
{
    public class MoneyRenderer
    {
        /// <summary>
        /// Serialises cache inserts so two threads missing the same key cannot both call Add; Add
        /// throws on a duplicate key.
        /// </summary>
        private static object _cacheKeyLock = new object();
        /// <summary>
        /// Static, so one clone per key is reused across all MoneyRenderer instances for the whole
        /// process.
        /// </summary>
        private static IDictionary<string, CultureInfo> _culturesCache = new ConcurrentDictionary<string, CultureInfo>();

        private CultureInfo _culture;
        /// <summary>
        /// Null means no instance-wide preference; a non-null per-call value in MoneyAsString
        /// overrides it.
        /// </summary>
        private bool? _noZeroDecimalPlaces;

        /// <summary>
        /// Missing currency codes are not an error: GetSymbol falls back to the code's name.
        /// </summary>
        private Dictionary<CurrencyCode, string> _currencyCode2Symbol;

        public MoneyRenderer()
            : this(CultureInfo.CurrentUICulture)
        {
        }

        public MoneyRenderer(CultureInfo culture)
            : this(culture, default(bool?))
        {
        }

        public MoneyRenderer(bool? noZeroDecimalPlaces)
            : this(CultureInfo.CurrentUICulture, noZeroDecimalPlaces)
        {
        }

        public MoneyRenderer(Dictionary<CurrencyCode, string> currencyCode2Symbol)
            : this(default(bool?), currencyCode2Symbol)
        {
        }


        public MoneyRenderer(CultureInfo culture, bool? noZeroDecimalPlaces)
            : this(culture, noZeroDecimalPlaces, CurrencyHelper.CurrencyCode2Symbol)
        {
        }

        public MoneyRenderer(CultureInfo culture, Dictionary<CurrencyCode, string> currencyCode2Symbol)
            : this(culture, null, currencyCode2Symbol)
        {
        }

        public MoneyRenderer(bool? noZeroDecimalPlaces, Dictionary<CurrencyCode, string> currencyCode2Symbol)
            : this(CultureInfo.CurrentUICulture, noZeroDecimalPlaces, currencyCode2Symbol)
        {
        }

        /// <summary>
        /// Culture and symbol map are required and throw ArgumentException when null;
        /// noZeroDecimalPlaces may stay null.
        /// </summary>
        public MoneyRenderer(CultureInfo culture, bool? noZeroDecimalPlaces, Dictionary<CurrencyCode, string> currencyCode2Symbol)
        {

            if (culture == null)
            {
                throw new ArgumentException("No culture specified", "culture");
            }
            this._culture = culture;
            this._noZeroDecimalPlaces = noZeroDecimalPlaces;
            if (currencyCode2Symbol == null)
            {
                throw new ArgumentException("No currencyCode2Symbol specified", "currencyCode2Symbol");
            }
            this._currencyCode2Symbol = currencyCode2Symbol;
		}

        /// <summary>
        /// Uses the culture's currency format, then the default template appends "*" after the
        /// amount.
        /// </summary>
        public string MoneyStarredAsString(Money money)
        {
            return MoneyAsString(money, null, null, null, true, null);
        }

        public string MoneyFixedPointInvariantAsString(Money money, bool? noZeroDecimalPlaces = null)
        {
            return MoneyAsString(money, CultureInfo.InvariantCulture, null, "F", false, noZeroDecimalPlaces);
        }

        public string MoneyNoZeroDecimalPlacesAsString(Money money)
        {
            return MoneyAsString(money, null, null, null, false, true);
        }

        public string MoneyNumericAsString(Money money, bool? noZeroDecimalPlaces = null)
        {
            return MoneyAsString(money, null, null, "N", false, noZeroDecimalPlaces);
        }

        public string MoneyNumericInvariantAsString(Money money, bool? noZeroDecimalPlaces = null)
        {
            return MoneyAsString(money, CultureInfo.InvariantCulture, null, "N", false, noZeroDecimalPlaces);
        }

        /// <summary>
        /// A custom three-section format: positives get "+", negatives "-", and zero has no sign.
        /// In en-US, 5 gives "+5.00" and -5 gives "-5.00".
        /// </summary>
        public string MoneyWithSignsAsString(Money money)
        {
            return MoneyAsString(money, null, null, "+#,##0.00;-#,##0.00;#,##0.00");
        }

        public string MoneyAsString(Money money, CultureInfo culture = null, string format = null, string numericFormatString = null, bool starred = false, bool? noZeroDecimalPlaces = null, CurrencySymbolRenderType currencySymbolRenderType = CurrencySymbolRenderType.Predefined)
        {
            if (money == null)
            {
                throw new ArgumentException("Money must be set", "money");
            }
            if (format == null)
            {
                format = "{money}{star}";
            }
            if (numericFormatString == null)
            {
                numericFormatString = "C";
            }

            var cultureToUse = GetCachedCultureWithOverriddenCurrencySymbol(culture, money.CurrencyCode, currencySymbolRenderType);

            string moneyNumericString = money.Amount.ToString(numericFormatString, cultureToUse);
            // The per-call flag wins whenever it is set, so an explicit false disables stripping
            // even if the instance flag is true.
            if ((noZeroDecimalPlaces != null && noZeroDecimalPlaces.Value == true) || (noZeroDecimalPlaces == null && _noZeroDecimalPlaces != null && _noZeroDecimalPlaces.Value == true))
            {
                string decimalSeparator;
                int decimalDigits;
                // The separator and digit count come from the section of NumberFormat that matches
                // the format letter. Custom formats such as the signed one use the Number
                // settings.
                switch (numericFormatString)
                {
                    case "C":
                        decimalSeparator = cultureToUse.NumberFormat.CurrencyDecimalSeparator;
                        decimalDigits = cultureToUse.NumberFormat.CurrencyDecimalDigits;
                        break;
                    case "P":
                        decimalSeparator = cultureToUse.NumberFormat.PercentDecimalSeparator;
                        decimalDigits = cultureToUse.NumberFormat.PercentDecimalDigits;
                        break;
                    default:
                        decimalSeparator = cultureToUse.NumberFormat.NumberDecimalSeparator;
                        decimalDigits = cultureToUse.NumberFormat.NumberDecimalDigits;
                        break;
                }
                // Example for "N" in en-US: 1234 gives "1,234.00", and removing ".00" leaves
                // "1,234". 1234.5 gives "1,234.50", which has no ".00", so it is kept unchanged.
                moneyNumericString = moneyNumericString.Replace(decimalSeparator + new String('0', decimalDigits), "");
            }
            // The placeholders are plain text replacements, so a custom template may omit either
            // one or repeat it.
            return format.Replace("{money}", moneyNumericString).Replace("{star}", starred ? "*" : "");
        }


        public CultureInfo GetRenderCulture(CurrencyCode currencyCode, CultureInfo culture = null, CurrencySymbolRenderType currencySymbolRenderType = CurrencySymbolRenderType.Predefined)
        {
            return GetCachedCultureWithOverriddenCurrencySymbol(culture, currencyCode, currencySymbolRenderType);
        }

        /// <summary>
        /// NumberStyles.Any accepts currency symbols, group separators, parentheses and exponents,
        /// so text produced by MoneyAsString with the same culture and symbol parses back. Invalid
        /// text makes decimal.Parse throw.
        /// </summary>
        public Money Parse(string value, CurrencyCode currencyCode, CultureInfo culture = null, CurrencySymbolRenderType currencySymbolRenderType = CurrencySymbolRenderType.Predefined)
        {
            var cultureToUse = GetCachedCultureWithOverriddenCurrencySymbol(culture, currencyCode, currencySymbolRenderType);
            var amount = decimal.Parse(value, NumberStyles.Any, cultureToUse);

            return new Money(amount, currencyCode);
        }

        private CultureInfo GetCachedCultureWithOverriddenCurrencySymbol(CultureInfo culture, CurrencyCode currencyCode, CurrencySymbolRenderType currencySymbolRenderType)
        {
            CultureInfo originalCulture = culture ?? _culture;
            // The "G"/"C" prefix keeps a GigantCulture apart from a plain culture with the same
            // Name. The symbol is part of the key because instances with different symbol maps
            // share this cache.
            var cacheKey = (originalCulture is GigantCulture ? "G" : "C") + originalCulture.Name + currencyCode + currencySymbolRenderType + GetSymbol(currencyCode, currencySymbolRenderType);
            CultureInfo cultureToUse;
            // The first lookup takes no lock. Only a miss takes the lock and checks again, because
            // another thread may have added the entry in the meantime.
            if (!_culturesCache.TryGetValue(cacheKey, out cultureToUse))
            {
                lock (_cacheKeyLock)
                {
                    if (!_culturesCache.TryGetValue(cacheKey, out cultureToUse))
                    {
                        // Cloning gives a writable copy, so the shared or read-only source
                        // culture, such as CurrentUICulture, is never changed.
                        cultureToUse = (CultureInfo) originalCulture.Clone();
                        cultureToUse.NumberFormat.CurrencySymbol = GetSymbol(currencyCode, currencySymbolRenderType);
                        _culturesCache.Add(cacheKey, cultureToUse);
                    }
                }
            }
            return cultureToUse;
        }

        private string GetSymbol(CurrencyCode currencyCode, CurrencySymbolRenderType currencySymbolRenderType)
        {
            // ISO4217 mode ignores the symbol map and always renders the enum name of the code.
            if (currencySymbolRenderType == CurrencySymbolRenderType.ISO4217)
            {
                return currencyCode.ToString();
            }

            if (!_currencyCode2Symbol.ContainsKey(currencyCode))
            {
                return currencyCode.ToString();
            }
            else
            {
                return _currencyCode2Symbol[currencyCode];
            }
        }

    }
}
