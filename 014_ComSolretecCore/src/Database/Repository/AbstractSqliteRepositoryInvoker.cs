/*
 * Gives .NET code a concrete wrapper around a Java object whose class is the abstract
 * AbstractSqliteRepository, so its two abstract operations can be called from managed code. Each
 * override packs its one argument into a stack-allocated JNI argument array. It then calls the
 * Java method by name and signature through the shared static member cache and wraps the returned
 * local reference as a managed object. Finally blocks release any reference made for the call and
 * keep the argument alive until the Java call has returned.
 */
using System;
using System.Runtime.CompilerServices;

using Android.Runtime;
using Java.Interop;

namespace Com.Solretec.Core.Database.Repository {
	[global::Android.Runtime.Register ("com/solretec/core/database/repository/AbstractSqliteRepository", DoNotGenerateAcw=true)]
	internal class AbstractSqliteRepositoryInvoker : global::Com.Solretec.Core.Database.Repository.AbstractSqliteRepository {
#pragma warning disable CS0169, CS0649
		/// <summary>
		/// One lookup cache for the Java class, shared by every instance and used by both method
		/// calls to resolve the Java methods.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/solretec/core/database/repository/AbstractSqliteRepository", typeof (AbstractSqliteRepositoryInvoker));
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
#pragma warning restore CS0169, CS0649

		/// <summary>
		/// Wraps an existing Java object handle; the transfer value says whether this wrapper takes
		/// over, copies or leaves the incoming reference.
		/// </summary>
		public AbstractSqliteRepositoryInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}


#pragma warning disable System.Runtime.Versioning
		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.core.database.repository']/class[@name='AbstractSqliteRepository']/method[@name='contentValuesFromItem' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
		[Register ("contentValuesFromItem", "(Ljava/lang/Object;)Landroid/content/ContentValues;", "GetContentValuesFromItem_Ljava_lang_Object_Handler")]
		public override unsafe global::Android.Content.ContentValues? ContentValuesFromItem (global::Java.Lang.Object? item)
		{
			// A new local reference is made for the argument, so it must be deleted in the finally
			// block below.
			IntPtr native_item = JNIEnv.ToLocalJniHandle (item);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_item);
				// The key string must match the Java method name and signature exactly, or the
				// method lookup fails at run time.
				global::Java.Interop.JniObjectReference _result = _members.InstanceMethods.InvokeAbstractObjectMethod ("contentValuesFromItem.(Ljava/lang/Object;)Landroid/content/ContentValues;", this, __args);
				// TransferLocalRef hands the returned local reference to the wrapper, so it is not
				// deleted here.
				return global::Java.Lang.Object.GetObject<global::Android.Content.ContentValues> (_result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Deleting in finally stops a local reference leak even when the Java call throws,
				// and KeepAlive keeps item from being collected mid-call.
				JNIEnv.DeleteLocalRef (native_item);
				GC.KeepAlive (item);
			}
		}
#pragma warning restore System.Runtime.Versioning

#pragma warning disable System.Runtime.Versioning
		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.core.database.repository']/class[@name='AbstractSqliteRepository']/method[@name='itemFromCursor' and count(parameter)=1 and parameter[1][@type='android.database.Cursor']]"
		[Register ("itemFromCursor", "(Landroid/database/Cursor;)Ljava/lang/Object;", "GetItemFromCursor_Landroid_database_Cursor_Handler")]
		public override unsafe global::Java.Lang.Object? ItemFromCursor (global::Android.Database.ICursor? cursor)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The cursor's existing handle is passed directly, so no reference is created or
				// deleted; a null cursor becomes IntPtr.Zero, a Java null.
				__args [0] = new JniArgumentValue ((cursor == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cursor).Handle);
				global::Java.Interop.JniObjectReference _result = _members.InstanceMethods.InvokeAbstractObjectMethod ("itemFromCursor.(Landroid/database/Cursor;)Ljava/lang/Object;", this, __args);
				// The item comes back as a plain Java.Lang.Object, and callers cast it to their
				// own item type.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (_result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (cursor);
			}
		}
#pragma warning restore System.Runtime.Versioning

	}
}
