/*
 * Declares an internal SupportedOSPlatformAttribute whose uses are dropped at compile time, a
 * type-registration helper whose package list is empty, and the JNI marshal delegate types that
 * the invokers' handler methods are cast to.
 */
using System;
using Android.Runtime;

namespace System.Runtime.Versioning {
	/// <summary>
	/// Uses of this attribute are compiled in only when the symbol NEVER is defined, so in normal
	/// builds none of them reach metadata.
	/// </summary>
	[global::System.Diagnostics.Conditional ("NEVER")]
	[global::System.AttributeUsage (global::System.AttributeTargets.Assembly | global::System.AttributeTargets.Module | global::System.AttributeTargets.Class | global::System.AttributeTargets.Struct | global::System.AttributeTargets.Enum | global::System.AttributeTargets.Constructor | global::System.AttributeTargets.Method | global::System.AttributeTargets.Property | global::System.AttributeTargets.Field | global::System.AttributeTargets.Event | global::System.AttributeTargets.Interface, AllowMultiple = true, Inherited = false)]
	internal sealed class SupportedOSPlatformAttribute : global::System.Attribute {
		public SupportedOSPlatformAttribute (string platformName) { }
	}
}

namespace Java.Interop {
	internal class __TypeRegistrations {
		public static void RegisterPackages ()
		{
			// Registers zero packages and zero type converters.
			TypeManager.RegisterPackages (new string [0], new global::System.Converter<string, global::System.Type> [0]);
		}

		static global::System.Type? Lookup (string[] mappings, string javaType)
		{
			// Returns null when no mapping matches; otherwise the name goes to Type.GetType, which
			// also yields null for a name it cannot resolve.
			var typeName = TypeManager.LookupTypeMapping (mappings, javaType);
			if (typeName == null)
				return null;
			return global::System.Type.GetType (typeName);
		}
	}
}

/// <summary>
/// In each delegate name, the letters before the last underscore give the parameters and the letter
/// after it the return: P is IntPtr, L an object reference, V void, Z boolean, so PPL_V takes env,
/// this and one reference and returns nothing.
/// </summary>
delegate void _JniMarshal_PPL_V (IntPtr jnienv, IntPtr klass, IntPtr p0);
delegate IntPtr _JniMarshal_PP_L (IntPtr jnienv, IntPtr klass);
delegate void _JniMarshal_PP_V (IntPtr jnienv, IntPtr klass);
delegate bool _JniMarshal_PP_Z (IntPtr jnienv, IntPtr klass);
