/*
 * Provides a daily value made by encrypting the previous day's date through SecurityService,
 * cached so it is computed at most once per calendar day.
 */
using System;
using System.Globalization;

namespace Jaldazo.Utils.Security
{
    public class SharedSecrets
    {
        private static String WebShopInternalServiceCache;
        private static DateTime WebShopInternalServiceValidDay;

        public static string WebShopInternalService
        {
            get
            {
                // Recomputes when nothing is cached or the date has changed, so the value changes
                // at local midnight; it encrypts yesterday's midnight formatted with the invariant
                // culture.
                if (string.IsNullOrEmpty(WebShopInternalServiceCache) || DateTime.Today != WebShopInternalServiceValidDay)
                {
                    WebShopInternalServiceValidDay = DateTime.Today;
                    WebShopInternalServiceCache =
                        SecurityService.Instance.Encrypt(DateTime.Today.AddDays(-1).ToString(CultureInfo.InvariantCulture));
                }

                return WebShopInternalServiceCache;
            }
        }
    }
}
