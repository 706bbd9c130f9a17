/*
 * Declares SupportedOSPlatformAttribute internally. Conditional("NEVER") drops its uses from
 * compiled metadata unless NEVER is defined, and the constructor discards platformName.
 */
namespace System.Runtime.Versioning {

	[AttributeUsage (AttributeTargets.Assembly | AttributeTargets.Module | AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Constructor |
	AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Event, AllowMultiple = true, Inherited = false)]
	[global::System.Diagnostics.Conditional ("NEVER")]
	internal sealed class SupportedOSPlatformAttribute : Attribute {
		public SupportedOSPlatformAttribute(string platformName) { }
	}
}
