/*
 * Registers two Java package prefixes with Android's TypeManager, each paired with a lookup
 * delegate that maps a JNI class name in that package to a managed Type. Each lookup builds its
 * one-entry table on first call and hands it to Lookup, which asks TypeManager for the managed
 * type name and resolves it through Type.GetType.
 */
using Android.Runtime;

namespace Java.Interop {
	class __TypeRegistrations {
		static string[] package_com_solretec_core_activity_mappings;
		static string[] package_com_solretec_core_di_mappings;

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void RegisterPackages ()
		{
			// The two arrays pair by position: the first package prefix goes with the first
			// delegate.
			TypeManager.RegisterPackages (
					new string[]{ "com/solretec/core/activity", "com/solretec/core/di" },
					new global::System.Converter <string, global::System.Type> [] {
						lookup_com_solretec_core_activity_package,
						lookup_com_solretec_core_di_package
					}
			);
		}

		static global::System.Type Lookup (string[] mappings, string? javaType)
		{
			string? t = TypeManager.LookupTypeMapping (mappings, javaType);
			// A Java class missing from the table yields null instead of a type.
			if (t == null)
				return null;
			return global::System.Type.GetType (t);
		}

		static global::System.Type lookup_com_solretec_core_activity_package (string klass)
		{
			// The table is created on first lookup and reused from the static field afterwards.
			if (package_com_solretec_core_activity_mappings == null) {
				package_com_solretec_core_activity_mappings = new string[]{
					"com/solretec/core/activity/ActivityLifecycleAction$ActivityLifecycle:Com.Solretec.Core.Activity.ActivityLifecycleActionActivityLifecycle",
				};
			}
			return Lookup (package_com_solretec_core_activity_mappings, klass);
		}

		static global::System.Type lookup_com_solretec_core_di_package (string klass)
		{
			if (package_com_solretec_core_di_mappings == null) {
				// Each entry reads "java/path/Class:Managed.Type"; "CoreComponent$Companion", a
				// nested Java class, maps to the flat managed name CoreComponentCompanion.
				package_com_solretec_core_di_mappings = new string[]{
					"com/solretec/core/di/CoreComponent$Companion:Com.Solretec.Core.DI.CoreComponentCompanion",
				};
			}
			return Lookup (package_com_solretec_core_di_mappings, klass);
		}
	}
}
