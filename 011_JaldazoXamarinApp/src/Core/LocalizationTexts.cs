/*
 * Shared text lookup that starts empty and can be replaced as a whole.
 */
using System.Collections.Generic;

namespace Jaldazo.XamarinApp.Core
{
    internal static class LocalizationTexts
    {
        public static IReadOnlyDictionary<string, string> Texts = new Dictionary<string, string>();
    }
}
