/*
 * Lets a Java object implementing the CoreSQLiteDatabase interface be held as ICoreSQLiteDatabase.
 * The interface declares nothing of its own. The invoker checks each incoming handle against the
 * interface class, and then keeps a global reference to that object's concrete class for
 * ThresholdClass. Dispose frees that reference before base disposal releases the wrapped object.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Solretec.Core.Database {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.solretec.core.database']/interface[@name='CoreSQLiteDatabase']"
	/// <summary>
	/// The SDK's view of an SQLite database, as DbHelper hands it out.
	/// </summary>
	[global::Android.Runtime.Register ("com/solretec/core/database/CoreSQLiteDatabase", "", "Com.Solretec.Core.Database.ICoreSQLiteDatabaseInvoker")]
	public partial interface ICoreSQLiteDatabase : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {
	}

	[global::Android.Runtime.Register ("com/solretec/core/database/CoreSQLiteDatabase", DoNotGenerateAcw=true)]
	internal partial class ICoreSQLiteDatabaseInvoker : global::Java.Lang.Object, ICoreSQLiteDatabase {
		/// <summary>
		/// Looks up the interface class by its JNI name. Validate relies on this to check
		/// instances.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/solretec/core/database/CoreSQLiteDatabase", typeof (ICoreSQLiteDatabaseInvoker));

		/// <summary>
		/// Global reference to the wrapped object's own class; created in the constructor and
		/// released in Dispose.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Resolves the interface class through the peer-members table. Validate tests each handle
		/// against it, while ThresholdClass uses the per-instance class_ref instead.
		/// </summary>
		static IntPtr java_class_ref {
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
			// Gives the concrete Java class of this particular database object. After Dispose has
			// zeroed class_ref, it yields IntPtr.Zero.
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Hands back the peer already registered for the handle when there is one, and otherwise
		/// builds a wrapper. The transfer value decides whether the passed reference is taken over.
		/// </summary>
		public static ICoreSQLiteDatabase GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<ICoreSQLiteDatabase> (handle, transfer);
		}

		/// <summary>
		/// Evaluated before the base constructor runs. An object that is not a CoreSQLiteDatabase
		/// throws InvalidCastException, naming its actual class, and no wrapper is created.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException ("Unable to convert instance of type '" + JNIEnv.GetClassNameFromInstance (handle) + "' to type 'com.solretec.core.database.CoreSQLiteDatabase'.");
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			// Resetting the field means that a repeated Dispose skips DeleteGlobalRef rather than
			// deleting a reference that has already been freed.
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ICoreSQLiteDatabaseInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// A class reference from GetObjectClass is local and expires when the native frame
			// ends. The code copies it into a global reference that the wrapper keeps, and then
			// frees the local reference straight away.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}
	}
}
