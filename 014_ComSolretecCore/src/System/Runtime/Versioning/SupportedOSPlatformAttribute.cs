/*
 * Declares an attribute that can be placed, repeatedly, on assemblies, modules, types and members
 * to name a supported OS platform.
 */
namespace System.Runtime.Versioning
{
	/// <summary>
	/// Uses are dropped from compiled metadata unless the symbol NEVER is defined.
	/// </summary>
	[global::System.Diagnostics.ConditionalAttribute ("NEVER")]
	[global::System.AttributeUsage (
		global::System.AttributeTargets.Assembly |
		global::System.AttributeTargets.Class |
		global::System.AttributeTargets.Constructor |
		global::System.AttributeTargets.Event |
		global::System.AttributeTargets.Method |
		global::System.AttributeTargets.Module |
		global::System.AttributeTargets.Property |
		global::System.AttributeTargets.Struct, AllowMultiple = true, Inherited = false)]
	sealed class SupportedOSPlatformAttribute : Attribute
	{
		/// <summary>
		/// The platform name is discarded; nothing is stored.
		/// </summary>
		public SupportedOSPlatformAttribute (string platformName)
		{
		}
	}
}
