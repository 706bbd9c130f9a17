/*
 * Wraps the Java base class that implements the SQL specification interface, so managed code can
 * read each part of a query. Those parts are grouping, having clause, distinct flag, limit,
 * ordering, selection text, columns and selection arguments. Every getter calls a Java virtual
 * method through the shared peer-members table, using an id made of the method name and its JNI
 * signature. The value is therefore whatever the Java object, or a subclass override, returns at
 * that moment, and nothing is cached. Object results are converted to managed strings or arrays,
 * and their local references are freed in the same step.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Solretec.Core.Database.Repository {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.solretec.core.database.repository']/class[@name='AbstractSqlSpecification']"
	/// <summary>
	/// Base of the SDK's query specifications: each part is read from the Java object, so a subclass
	/// only sets what it needs on the Java side.
	/// </summary>
	[global::Android.Runtime.Register ("com/solretec/core/database/repository/AbstractSqlSpecification", DoNotGenerateAcw=true)]
	public abstract class AbstractSqlSpecification : global::Java.Lang.Object, global::Com.Solretec.Core.Database.Repository.ISqlSpecification {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/solretec/core/database/repository/AbstractSqlSpecification", typeof (AbstractSqlSpecification));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Protected on an abstract class, so only a derived wrapper can call it. It passes in a
		/// Java handle that already exists, along with its ownership.
		/// </summary>
		protected AbstractSqlSpecification (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Virtual, so a managed subclass may override it. The Register attribute ties the getter
		/// to the Java getGroupBy method.
		/// </summary>
		public virtual unsafe string GroupBy {
			[Register ("getGroupBy", "()Ljava/lang/String;", "GetGetGroupByHandler")]
			get {
				// The id is the Java method name, then a dot, then its JNI signature, which here
				// means no arguments and a java.lang.String return. If the id does not match a
				// method on the Java class, the getter throws when it runs.
				const string __id = "getGroupBy.()Ljava/lang/String;";
				// A null argument list means the Java method takes no parameters. The call is
				// virtual, so an override in a Java subclass is the one that answers.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef lets GetString free the local reference once the string is
				// converted, so repeated reads do not pile up local references. A null Java string
				// comes back as null.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public virtual unsafe string Having {
			[Register ("getHaving", "()Ljava/lang/String;", "GetGetHavingHandler")]
			get {
				const string __id = "getHaving.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Maps to isDistinct with the signature ()Z, a Java boolean.
		/// </summary>
		public virtual unsafe bool IsDistinct {
			[Register ("isDistinct", "()Z", "GetIsDistinctHandler")]
			get {
				const string __id = "isDistinct.()Z";
				// A Java boolean is a primitive with no reference to release, so the result is
				// returned directly.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		/// <summary>
		/// The limit comes back as text, not a number. If the Java getter returns "10", this
		/// property yields the string "10" unchanged.
		/// </summary>
		public virtual unsafe string Limit {
			[Register ("getLimit", "()Ljava/lang/String;", "GetGetLimitHandler")]
			get {
				const string __id = "getLimit.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public virtual unsafe string OrderBy {
			[Register ("getOrderBy", "()Ljava/lang/String;", "GetGetOrderByHandler")]
			get {
				const string __id = "getOrderBy.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public virtual unsafe string Selection {
			[Register ("getSelection", "()Ljava/lang/String;", "GetGetSelectionHandler")]
			get {
				const string __id = "getSelection.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("getColumns", "()[Ljava/lang/String;", "GetGetColumnsHandler")]
		public virtual unsafe string[] GetColumns ()
		{
			const string __id = "getColumns.()[Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// The String[] result is converted to a managed string[] of the same length, and the
			// local reference is freed by TransferLocalRef. For example, a Java array holding two
			// column names gives a two-element array.
			return (string[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (string));
		}

		[Register ("getSelectionArgs", "()[Ljava/lang/String;", "GetGetSelectionArgsHandler")]
		public virtual unsafe string[] GetSelectionArgs ()
		{
			const string __id = "getSelectionArgs.()[Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// Handled in the same way as GetColumns: each call goes back to Java, and the managed
			// array has the same length as the Java one.
			return (string[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (string));
		}
	}
}
