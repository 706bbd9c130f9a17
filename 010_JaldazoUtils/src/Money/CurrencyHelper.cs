/*
 * Turns a currency code into display text: a short symbol when one is asked for and known,
 * otherwise the enum name.
 */
using System.Collections.Generic;

namespace Jaldazo.Utils.Money
{
    public static class CurrencyHelper
    {
        public static Dictionary<CurrencyCode, string> CurrencyCode2Symbol { get; set; }


        public static string Format(this CurrencyCode currency, bool tryToUseShortCurrencySymbol)
        {
            // Without the flag every code prints as its enum name, so USD gives "USD" rather than
            // "$".
            if (!tryToUseShortCurrencySymbol)
            {
                return currency.ToString();
            }

            switch (currency)
            {
                case CurrencyCode.USD:
                    return "$";
                case CurrencyCode.GBP:
                    return "£";
                case CurrencyCode.EUR:
                    return "€";

                // Codes without a symbol in this switch fall back to their enum name even when the
                // short form was requested.
                default:
                    return currency.ToString();
            }
        }
    }

    
}
