/*
 * Lets .NET code use any Java object that implements the DbHelper interface through IDbHelper. The
 * constructor first checks that the handle is such an instance, then keeps a global reference to
 * the object's concrete Java class. Each property looks up its getter's method ID on that class
 * once, caches it per instance, calls it, and wraps the returned Java object as
 * ICoreSQLiteDatabase. Dispose frees the class reference. The n_ methods serve the opposite
 * direction, letting Java call these getters on a managed IDbHelper.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Solretec.Core.Database.Helper {
	[global::Android.Runtime.Register ("com/solretec/core/database/helper/DbHelper", DoNotGenerateAcw=true)]
	internal partial class IDbHelperInvoker : global::Java.Lang.Object, IDbHelper {

		/// <summary>
		/// Keyed to the interface's Java name. Validate uses it for the instance-of check, while
		/// the getters resolve methods on the object's own class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/solretec/core/database/helper/DbHelper", typeof (IDbHelperInvoker));

		/// <summary>
		/// Handle of the DbHelper interface type, used only for type checking.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// Reports the object's concrete class rather than the interface, since that is the
			// class whose method IDs are used.
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to this object's concrete Java class, set by the constructor and
		/// released in Dispose; it is zero after disposal.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Hides the base GetObject so a handle comes back typed as IDbHelper.
		/// </summary>
		public static new IDbHelper? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IDbHelper> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the base constructor call, before any wrapping. A handle of the wrong type
		/// throws InvalidCastException naming its actual Java class, and no wrapper is created.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.solretec.core.database.helper.DbHelper"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The zero check and the reset mean a repeated Dispose frees the class reference only
			// once.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IDbHelperInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that lives only for the current native
			// frame. It is promoted to a global one so class_ref outlives this constructor, and
			// the local one is then deleted.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Cached delegate through which Java reaches a managed getReadableCoreDatabase.
		/// </summary>
		static Delegate? cb_getReadableCoreDatabase;
#pragma warning disable 0169
		static Delegate GetGetReadableCoreDatabaseHandler ()
		{
			if (cb_getReadableCoreDatabase == null)
				cb_getReadableCoreDatabase = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetReadableCoreDatabase);
			return cb_getReadableCoreDatabase;
		}

		/// <summary>
		/// Java calls this on a managed IDbHelper. The returned database wrapper's handle goes back
		/// as a new local reference.
		/// </summary>
		static IntPtr n_GetReadableCoreDatabase (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Solretec.Core.Database.Helper.IDbHelper __this = global::Java.Lang.Object.GetObject<global::Com.Solretec.Core.Database.Helper.IDbHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.ReadableCoreDatabase);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance method ID cache, zero until the first read of the property.
		/// </summary>
		IntPtr id_getReadableCoreDatabase;
		public unsafe global::Com.Solretec.Core.Database.ICoreSQLiteDatabase ReadableCoreDatabase {
			get {
				// Looked up on the concrete class on the first read. JNI method IDs stay valid
				// while the class is loaded, so later reads reuse this one.
				if (id_getReadableCoreDatabase == IntPtr.Zero)
					id_getReadableCoreDatabase = JNIEnv.GetMethodID (class_ref, "getReadableCoreDatabase", "()Lcom/solretec/core/database/CoreSQLiteDatabase;");
				// TransferLocalRef hands the returned local reference to the wrapper that
				// GetObject picks or creates.
				return global::Java.Lang.Object.GetObject<global::Com.Solretec.Core.Database.ICoreSQLiteDatabase> (JNIEnv.CallObjectMethod (Handle, id_getReadableCoreDatabase), JniHandleOwnership.TransferLocalRef)!;
			}
		}

		static Delegate? cb_getWritableCoreDatabase;
#pragma warning disable 0169
		static Delegate GetGetWritableCoreDatabaseHandler ()
		{
			if (cb_getWritableCoreDatabase == null)
				cb_getWritableCoreDatabase = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetWritableCoreDatabase);
			return cb_getWritableCoreDatabase;
		}

		/// <summary>
		/// Java-to-managed path for getWritableCoreDatabase, mirroring the readable one.
		/// </summary>
		static IntPtr n_GetWritableCoreDatabase (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Solretec.Core.Database.Helper.IDbHelper __this = global::Java.Lang.Object.GetObject<global::Com.Solretec.Core.Database.Helper.IDbHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.WritableCoreDatabase);
		}
#pragma warning restore 0169

		IntPtr id_getWritableCoreDatabase;
		public unsafe global::Com.Solretec.Core.Database.ICoreSQLiteDatabase WritableCoreDatabase {
			get {
				// Resolved and cached the same way as the readable getter, but under its own ID
				// field.
				if (id_getWritableCoreDatabase == IntPtr.Zero)
					id_getWritableCoreDatabase = JNIEnv.GetMethodID (class_ref, "getWritableCoreDatabase", "()Lcom/solretec/core/database/CoreSQLiteDatabase;");
				return global::Java.Lang.Object.GetObject<global::Com.Solretec.Core.Database.ICoreSQLiteDatabase> (JNIEnv.CallObjectMethod (Handle, id_getWritableCoreDatabase), JniHandleOwnership.TransferLocalRef)!;
			}
		}
	}
}
