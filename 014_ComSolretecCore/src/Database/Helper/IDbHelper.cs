/*
 * Describes, from C#, a Java object that hands out two views of the SDK database, one for reading
 * and one for writing, each typed as ICoreSQLiteDatabase. Calls are routed to a Java
 * implementation through the invoker type named in each Register attribute.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Solretec.Core.Database.Helper {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.solretec.core.database.helper']/interface[@name='DbHelper']"
	/// <summary>
	/// Opens the SDK database; IDbHelperInvoker wraps Java instances.
	/// </summary>
	[global::Android.Runtime.Register ("com/solretec/core/database/helper/DbHelper", "", "Com.Solretec.Core.Database.Helper.IDbHelperInvoker")]
	public partial interface IDbHelper : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {
		/// <summary>
		/// Maps to getReadableCoreDatabase. Every read makes a new call to Java, and the result is
		/// wrapped as ICoreSQLiteDatabase.
		/// </summary>
		global::Com.Solretec.Core.Database.ICoreSQLiteDatabase ReadableCoreDatabase {
			[global::Android.Runtime.Register ("getReadableCoreDatabase", "()Lcom/solretec/core/database/CoreSQLiteDatabase;", "GetGetReadableCoreDatabaseHandler:Com.Solretec.Core.Database.Helper.IDbHelperInvoker, core")] get;
		}

		/// <summary>
		/// Works in the same way as ReadableCoreDatabase, but calls getWritableCoreDatabase.
		/// </summary>
		global::Com.Solretec.Core.Database.ICoreSQLiteDatabase WritableCoreDatabase {
			[global::Android.Runtime.Register ("getWritableCoreDatabase", "()Lcom/solretec/core/database/CoreSQLiteDatabase;", "GetGetWritableCoreDatabaseHandler:Com.Solretec.Core.Database.Helper.IDbHelperInvoker, core")] get;
		}
	}
}
