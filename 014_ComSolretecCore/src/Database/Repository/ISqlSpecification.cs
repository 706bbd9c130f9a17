/*
 * Declares, from C#, the read-only parts of an SQL query as a Java interface: text parts, a
 * distinct flag, and arrays of columns and selection arguments. Each Register attribute gives the
 * Java getter name, its JNI signature and a handler on ISqlSpecificationInvoker in the core
 * assembly. The runtime uses these to route calls between Java and a managed implementation.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Solretec.Core.Database.Repository {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.solretec.core.database.repository']/interface[@name='SqlSpecification']"
	/// <summary>
	/// The parts of an SQL query a repository runs; ISqlSpecificationInvoker wraps Java instances.
	/// </summary>
	[global::Android.Runtime.Register ("com/solretec/core/database/repository/SqlSpecification", "", "Com.Solretec.Core.Database.Repository.ISqlSpecificationInvoker")]
	public partial interface ISqlSpecification : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {
		/// <summary>
		/// Only a getter is declared, so implementers expose the value without any way to set it
		/// through the interface. The result is a Java object reference and may be null.
		/// </summary>
		string GroupBy {
			[global::Android.Runtime.Register ("getGroupBy", "()Ljava/lang/String;", "GetGetGroupByHandler:Com.Solretec.Core.Database.Repository.ISqlSpecificationInvoker, core")] get;
		}

		string Having {
			[global::Android.Runtime.Register ("getHaving", "()Ljava/lang/String;", "GetGetHavingHandler:Com.Solretec.Core.Database.Repository.ISqlSpecificationInvoker, core")] get;
		}

		/// <summary>
		/// Maps to isDistinct with the signature ()Z, so the value crosses over as a Java boolean.
		/// </summary>
		bool IsDistinct {
			[global::Android.Runtime.Register ("isDistinct", "()Z", "GetIsDistinctHandler:Com.Solretec.Core.Database.Repository.ISqlSpecificationInvoker, core")] get;
		}

		/// <summary>
		/// Typed as a string to match the Java getter's String return, not as a number.
		/// </summary>
		string Limit {
			[global::Android.Runtime.Register ("getLimit", "()Ljava/lang/String;", "GetGetLimitHandler:Com.Solretec.Core.Database.Repository.ISqlSpecificationInvoker, core")] get;
		}

		string OrderBy {
			[global::Android.Runtime.Register ("getOrderBy", "()Ljava/lang/String;", "GetGetOrderByHandler:Com.Solretec.Core.Database.Repository.ISqlSpecificationInvoker, core")] get;
		}

		string Selection {
			[global::Android.Runtime.Register ("getSelection", "()Ljava/lang/String;", "GetGetSelectionHandler:Com.Solretec.Core.Database.Repository.ISqlSpecificationInvoker, core")] get;
		}

		/// <summary>
		/// Declared as a method rather than a property, bound to getColumns, which returns
		/// String[].
		/// </summary>
		[global::Android.Runtime.Register ("getColumns", "()[Ljava/lang/String;", "GetGetColumnsHandler:Com.Solretec.Core.Database.Repository.ISqlSpecificationInvoker, core")]
		string[] GetColumns ();

		/// <summary>
		/// Bound to getSelectionArgs with the same String[] signature as GetColumns.
		/// </summary>
		[global::Android.Runtime.Register ("getSelectionArgs", "()[Ljava/lang/String;", "GetGetSelectionArgsHandler:Com.Solretec.Core.Database.Repository.ISqlSpecificationInvoker, core")]
		string[] GetSelectionArgs ();
	}
}
