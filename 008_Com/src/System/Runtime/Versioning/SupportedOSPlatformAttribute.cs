#nullable enable

using System;

#if !SYSTEM_PRIVATE_CORELIB
namespace System.Runtime.Versioning
{
    [AttributeUsage(AttributeTargets.Assembly | AttributeTargets.Class | AttributeTargets.Constructor | AttributeTargets.Event | AttributeTargets.Method | AttributeTargets.Module | AttributeTargets.Property | AttributeTargets.Struct, AllowMultiple = true, Inherited = false)]
    [System.Diagnostics.ConditionalAttribute("NEVER")] // Removes the attribute from consuming code
    internal sealed class SupportedOSPlatformAttribute : Attribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SupportedOSPlatformAttribute" /> class with the platform name.
        /// </summary>
        /// <param name="platformName">Platform name the attribute applies to.</param>
        public SupportedOSPlatformAttribute(string platformName)
        {
        }
    }
}
#endif
