/*
 * Subclass of CultureInfo that adds no members; each constructor passes a culture name or numeric
 * identifier, optionally with useUserOverride, straight to the base constructor.
 */
using System.Globalization;

namespace Jaldazo.Utils.Types
{
    public class GigantCulture : CultureInfo
    {
        public GigantCulture(string name)
            : base(name)
        {
        }

        public GigantCulture(int culture)
            : base(culture)
        {
        }

        public GigantCulture(string name, bool useUserOverride)
            : base(name, useUserOverride)
        {
        }

        public GigantCulture(int culture, bool useUserOverride)
            : base(culture, useUserOverride)
        {
        }
    }
}
