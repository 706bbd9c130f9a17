/*
 * Registers two Java package prefixes with the type manager, each paired with a lookup that maps a
 * Java class name to a managed Type. Each package's mapping array is built on first lookup and
 * reused after that. Entries use the form "JavaName:ManagedTypeName".
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Java.Interop {
	internal class __TypeRegistrations {

		public static void RegisterPackages ()
		{
			// The two arrays are parallel, so the converter at each index must serve the package
			// at that same index.
			TypeManager.RegisterPackages (
					new string[]{
						"com/solretec/mobileengage",
						"com/solretec/push"
					},
					new Converter<string, global::System.Type> []{
						lookup_com_solretec_mobileengage_package,
						lookup_com_solretec_push_package
					}
			);
		}

		static string[] package_com_solretec_mobileengage_mappings;
		static string[] package_com_solretec_push_mappings;

		static global::System.Type Lookup (string[] mappings, string javaType)
		{
			string value = TypeManager.LookupTypeMapping (mappings, javaType);
			// Returns null when no mapping matches or when Type.GetType cannot resolve the mapped
			// name.
			return value == null ? null : global::System.Type.GetType (value);
		}

		static global::System.Type lookup_com_solretec_mobileengage_package (string klass)
		{
			if (package_com_solretec_mobileengage_mappings == null) {
				package_com_solretec_mobileengage_mappings = new string[]{
					"com/solretec/mobileengage/MobileEngageApi$DefaultImpls:Com.Solretec.Mobileengage.MobileEngageApiDefaultImpls"
				};
			}

			return Lookup (package_com_solretec_mobileengage_mappings, klass);
		}

		static global::System.Type lookup_com_solretec_push_package (string klass)
		{
			if (package_com_solretec_push_mappings == null) {
				package_com_solretec_push_mappings = new string[]{
					"com/solretec/push/PushApi$DefaultImpls:Com.Solretec.Push.PushApiDefaultImpls"
				};
			}

			return Lookup (package_com_solretec_push_mappings, klass);
		}
	}
}
