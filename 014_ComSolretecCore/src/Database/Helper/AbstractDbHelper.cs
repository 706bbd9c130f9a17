/*
 * Wraps a Java database helper class so managed code can construct it and read its readable and
 * writable core database objects through JNI. The constructor packs a context, name, version and
 * trigger map into a four-slot argument block. It asks the Java side to create the instance and
 * attaches the returned handle to this object. Each database property calls the Java getter
 * virtually. A static handler and n_ callback pair lets Java call back into a managed override of
 * the same property. Every member goes through one static peer-member table keyed to the Java
 * class name.
 */
using Android.Content;
using Android.Database.Sqlite;
using Android.Runtime;
using Com.Solretec.Core.Database.Trigger;
using Java.Interop;
using Java.Lang;
using System;
using System.Collections.Generic;

namespace Com.Solretec.Core.Database.Helper;

[Register("com/solretec/core/database/helper/AbstractDbHelper", DoNotGenerateAcw = true)]
public abstract class AbstractDbHelper : SQLiteOpenHelper, IDbHelper, IJavaObject, IDisposable, IJavaPeerable
{
	/// <summary>
	/// Cached delegate for the Java-to-managed callback of getReadableCoreDatabase; it is built
	/// once on the first request and reused after that.
	/// </summary>
	private static Delegate? cb_getReadableCoreDatabase;

	private static Delegate? cb_getWritableCoreDatabase;

	/// <summary>
	/// Peer-member table binding this type to the Java class; class_ref, the threshold members, the
	/// getters and the constructor all use it, so the class name must match the Java side exactly.
	/// </summary>
	private static readonly JniPeerMembers _members = new XAPeerMembers("com/solretec/core/database/helper/AbstractDbHelper", typeof(AbstractDbHelper));

	internal new static nint class_ref => _members.JniPeerType.PeerReference.Handle;

	[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
	public override JniPeerMembers JniPeerMembers => _members;

	[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
	protected override nint ThresholdClass => _members.JniPeerType.PeerReference.Handle;

	[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
	protected override global::System.Type ThresholdType => _members.ManagedPeerType;

	/// <summary>
	/// Wraps an existing Java handle instead of creating a new instance; transfer says whether this
	/// object takes over that reference.
	/// </summary>
	protected AbstractDbHelper(nint javaReference, JniHandleOwnership transfer)
		: base(javaReference, transfer)
	{
	}

	[Register(".ctor", "(Landroid/content/Context;Ljava/lang/String;ILjava/util/Map;)V", "")]
	public unsafe AbstractDbHelper(Context? context, string? databaseName, int databaseVersion, IDictionary<TriggerKey, IList<Java.Lang.IRunnable>>? triggerMap)
		: base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// A handle is already set when the Java object exists first and this is its managed peer;
		// in that case no second Java instance is created.
		if (!(base.Handle != IntPtr.Zero))
		{
			IntPtr intPtr = JNIEnv.NewString(databaseName);
			// Turns the managed dictionary into a local reference to a java.util.Map; both local
			// references are deleted in finally, even if creation throws.
			IntPtr intPtr2 = global::Android.Runtime.JavaDictionary<TriggerKey, global::System.Collections.Generic.IList<global::Java.Lang.IRunnable>>.ToLocalJniHandle(triggerMap);
			try
			{
				// Slot order must match the JNI signature: Context, String, int, Map. A null
				// context is passed as a null reference.
				JniArgumentValue* ptr = stackalloc JniArgumentValue[4];
				*ptr = new JniArgumentValue((context == null) ? IntPtr.Zero : ((Java.Lang.Object)context).Handle);
				ptr[1] = new JniArgumentValue(intPtr);
				ptr[2] = new JniArgumentValue(databaseVersion);
				ptr[3] = new JniArgumentValue(intPtr2);
				JniObjectReference val = _members.InstanceMethods.StartCreateInstance("(Landroid/content/Context;Ljava/lang/String;ILjava/util/Map;)V", ((object)this).GetType(), ptr);
				// SetHandle takes over the local reference returned by StartCreateInstance, so it
				// is not deleted here; FinishCreateInstance then completes construction with the
				// same argument block.
				SetHandle(val.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance("(Landroid/content/Context;Ljava/lang/String;ILjava/util/Map;)V", this, ptr);
			}
			finally
			{
				JNIEnv.DeleteLocalRef(intPtr);
				JNIEnv.DeleteLocalRef(intPtr2);
				// KeepAlive stops the context and map wrappers from being collected while the JNI
				// calls still use their handles.
				GC.KeepAlive(context);
				GC.KeepAlive(triggerMap);
			}
		}
	}

	private static Delegate GetGetReadableCoreDatabaseHandler()
	{
		if (cb_getReadableCoreDatabase == null)
		{
			cb_getReadableCoreDatabase = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetReadableCoreDatabase));
		}
		return cb_getReadableCoreDatabase;
	}

	/// <summary>
	/// Called from Java: finds the managed peer for native__this without taking ownership, reads
	/// the property, which may be overridden, and returns a new local reference to the result.
	/// </summary>
	private static nint n_GetReadableCoreDatabase(IntPtr jnienv, IntPtr native__this)
	{
		return JNIEnv.ToLocalJniHandle(Java.Lang.Object.GetObject<AbstractDbHelper>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ReadableCoreDatabase);
	}

	public virtual unsafe ICoreSQLiteDatabase? ReadableCoreDatabase
	{
		[Register("getReadableCoreDatabase", "()Lcom/solretec/core/database/CoreSQLiteDatabase;", "GetGetReadableCoreDatabaseHandler")]
		get
		{
			// The virtual call means a Java subclass override is used; the returned local
			// reference is handed over to the managed wrapper.
			return Java.Lang.Object.GetObject<ICoreSQLiteDatabase>(_members.InstanceMethods.InvokeVirtualObjectMethod("getReadableCoreDatabase.()Lcom/solretec/core/database/CoreSQLiteDatabase;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	private static Delegate GetGetWritableCoreDatabaseHandler()
	{
		if (cb_getWritableCoreDatabase == null)
		{
			cb_getWritableCoreDatabase = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetWritableCoreDatabase));
		}
		return cb_getWritableCoreDatabase;
	}

	private static nint n_GetWritableCoreDatabase(IntPtr jnienv, IntPtr native__this)
	{
		return JNIEnv.ToLocalJniHandle(Java.Lang.Object.GetObject<AbstractDbHelper>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).WritableCoreDatabase);
	}

	public virtual unsafe ICoreSQLiteDatabase? WritableCoreDatabase
	{
		[Register("getWritableCoreDatabase", "()Lcom/solretec/core/database/CoreSQLiteDatabase;", "GetGetWritableCoreDatabaseHandler")]
		get
		{
			return Java.Lang.Object.GetObject<ICoreSQLiteDatabase>(_members.InstanceMethods.InvokeVirtualObjectMethod("getWritableCoreDatabase.()Lcom/solretec/core/database/CoreSQLiteDatabase;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}
	}
}
