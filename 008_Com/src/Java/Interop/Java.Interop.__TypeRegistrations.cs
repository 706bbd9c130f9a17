/*
 * Registers empty package and converter tables with TypeManager; Lookup resolves a Java type name
 * through mapping strings to a managed Type, or null.
 */
using System;
using Android.Runtime;

namespace Java.Interop {
	internal class __TypeRegistrations {
		public static void RegisterPackages ()
		{
			TypeManager.RegisterPackages(new string[0],
			new Converter<string, Type>[0]);
		}

		static Type? Lookup (string[] mappings, string javaType)
		{
			var type = TypeManager.LookupTypeMapping (mappings, javaType);
			return type == null ? null : Type.GetType (type);
		}
	}
}
