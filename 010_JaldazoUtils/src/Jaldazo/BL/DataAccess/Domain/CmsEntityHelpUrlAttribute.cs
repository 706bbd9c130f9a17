/*
 * Attribute allowed once per field that carries a URL string, returned by both the Url property
 * and ToString.
 */
using System;

namespace Jaldazo.BL.DataAccess.Domain
{
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public class CmsEntityHelpUrlAttribute : Attribute
    {
        public string Url { get; }

        public CmsEntityHelpUrlAttribute(string url)
        {
            Url = url;
        }

        public override string ToString()
        {
            return Url;
        }
    }
}
