/*
 * Wraps a Java object that implements the SQL specification interface, so managed code can read
 * the parts of the query it describes. The constructor checks the handle's class and keeps a
 * global reference to its runtime class. Each getter looks up its JNI method ID on that class on
 * first use, caches it, calls the method, and converts the Java string, boolean or string array
 * into a managed value. The static handler and n_ callback pairs go the other way, letting Java
 * call these getters on a managed implementation. Dispose releases the global class reference.
 */
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using System;

namespace Com.Solretec.Core.Database.Repository;

[Register("com/solretec/core/database/repository/SqlSpecification", DoNotGenerateAcw = true)]
internal class ISqlSpecificationInvoker : Java.Lang.Object, ISqlSpecification, IJavaObject, IDisposable, IJavaPeerable
{
	/// <summary>
	/// Global reference to the wrapped object's runtime class, set in the constructor and released
	/// in Dispose; method IDs are looked up against it rather than against the interface class.
	/// </summary>
	private nint class_ref;

	private static Delegate? cb_getGroupBy;

	/// <summary>
	/// Cached JNI method ID where zero means it has not been looked up yet; every id_ field follows
	/// the same rule and is per instance.
	/// </summary>
	private nint id_getGroupBy;

	private static Delegate? cb_getHaving;

	private nint id_getHaving;

	private static Delegate? cb_isDistinct;

	private nint id_isDistinct;

	private static Delegate? cb_getLimit;

	private nint id_getLimit;

	private static Delegate? cb_getOrderBy;

	private nint id_getOrderBy;

	private static Delegate? cb_getSelection;

	private nint id_getSelection;

	private static Delegate? cb_getColumns;

	private nint id_getColumns;

	private static Delegate? cb_getSelectionArgs;

	private nint id_getSelectionArgs;

	private static readonly JniPeerMembers _members = new XAPeerMembers("com/solretec/core/database/repository/SqlSpecification", typeof(ISqlSpecificationInvoker));

	/// <summary>
	/// Reference to the interface class itself, used by Validate for the instance check.
	/// </summary>
	private static nint java_class_ref => _members.JniPeerType.PeerReference.Handle;

	[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
	public override JniPeerMembers JniPeerMembers => _members;

	[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
	protected override nint ThresholdClass => class_ref;

	[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
	protected override global::System.Type ThresholdType => _members.ManagedPeerType;

	public static ISqlSpecification? GetObject(nint handle, JniHandleOwnership transfer)
	{
		return Java.Lang.Object.GetObject<ISqlSpecification>(handle, transfer);
	}

	/// <summary>
	/// Rejects handles whose object does not implement the Java interface and names its actual
	/// class in the InvalidCastException. It runs inside the base constructor call, so no wrapper
	/// is built around the wrong kind of object.
	/// </summary>
	private static nint Validate(nint handle)
	{
		if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
		{
			throw new InvalidCastException("Unable to convert instance of type '" + JNIEnv.GetClassNameFromInstance(handle) + "' to type 'com.solretec.core.database.repository.SqlSpecification'.");
		}
		return handle;
	}

	protected override void Dispose(bool disposing)
	{
		// The guard stops a second Dispose from deleting the global reference twice; zeroing it
		// afterwards makes later calls skip the delete.
		if (class_ref != IntPtr.Zero)
		{
			JNIEnv.DeleteGlobalRef(class_ref);
		}
		class_ref = IntPtr.Zero;
		base.Dispose(disposing);
	}

	public ISqlSpecificationInvoker(nint handle, JniHandleOwnership transfer)
		: base(Validate(handle), transfer)
	{
		// GetObjectClass returns a local reference that is only valid in the current JNI frame, so
		// it is promoted to a global one and the local one is freed.
		IntPtr objectClass = JNIEnv.GetObjectClass(base.Handle);
		class_ref = JNIEnv.NewGlobalRef(objectClass);
		JNIEnv.DeleteLocalRef(objectClass);
	}

	private static Delegate GetGetGroupByHandler()
	{
		if (cb_getGroupBy == null)
		{
			cb_getGroupBy = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetGroupBy));
		}
		return cb_getGroupBy;
	}

	/// <summary>
	/// Java-to-managed callback: finds the managed implementation without taking ownership and
	/// returns its value as a new Java string local reference.
	/// </summary>
	private static nint n_GetGroupBy(IntPtr jnienv, IntPtr native__this)
	{
		return JNIEnv.NewString(Java.Lang.Object.GetObject<ISqlSpecification>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).GroupBy);
	}

	public string GroupBy
	{
		get
		{
			// The lookup happens lazily on the first read, and later reads reuse the cached ID.
			if (id_getGroupBy == IntPtr.Zero)
			{
				id_getGroupBy = JNIEnv.GetMethodID(class_ref, "getGroupBy", "()Ljava/lang/String;");
			}
			// TransferLocalRef lets GetString free the returned local reference after copying the
			// text into a managed string.
			return JNIEnv.GetString(JNIEnv.CallObjectMethod(base.Handle, id_getGroupBy), JniHandleOwnership.TransferLocalRef);
		}
	}

	private static Delegate GetGetHavingHandler()
	{
		if (cb_getHaving == null)
		{
			cb_getHaving = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetHaving));
		}
		return cb_getHaving;
	}

	private static nint n_GetHaving(IntPtr jnienv, IntPtr native__this)
	{
		return JNIEnv.NewString(Java.Lang.Object.GetObject<ISqlSpecification>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).Having);
	}

	public string Having
	{
		get
		{
			if (id_getHaving == IntPtr.Zero)
			{
				id_getHaving = JNIEnv.GetMethodID(class_ref, "getHaving", "()Ljava/lang/String;");
			}
			return JNIEnv.GetString(JNIEnv.CallObjectMethod(base.Handle, id_getHaving), JniHandleOwnership.TransferLocalRef);
		}
	}

	private static Delegate GetIsDistinctHandler()
	{
		if (cb_isDistinct == null)
		{
			cb_isDistinct = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_Z(n_IsDistinct));
		}
		return cb_isDistinct;
	}

	/// <summary>
	/// The boolean crosses JNI by value, so there is no reference to create or free.
	/// </summary>
	private static bool n_IsDistinct(IntPtr jnienv, IntPtr native__this)
	{
		return Java.Lang.Object.GetObject<ISqlSpecification>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).IsDistinct;
	}

	public bool IsDistinct
	{
		get
		{
			if (id_isDistinct == IntPtr.Zero)
			{
				id_isDistinct = JNIEnv.GetMethodID(class_ref, "isDistinct", "()Z");
			}
			// CallBooleanMethod returns the Java boolean directly, with no local reference to
			// release.
			return JNIEnv.CallBooleanMethod(base.Handle, id_isDistinct);
		}
	}

	private static Delegate GetGetLimitHandler()
	{
		if (cb_getLimit == null)
		{
			cb_getLimit = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetLimit));
		}
		return cb_getLimit;
	}

	private static nint n_GetLimit(IntPtr jnienv, IntPtr native__this)
	{
		return JNIEnv.NewString(Java.Lang.Object.GetObject<ISqlSpecification>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).Limit);
	}

	/// <summary>
	/// The limit is carried as text rather than a number, so any parsing is left to the caller.
	/// </summary>
	public string Limit
	{
		get
		{
			if (id_getLimit == IntPtr.Zero)
			{
				id_getLimit = JNIEnv.GetMethodID(class_ref, "getLimit", "()Ljava/lang/String;");
			}
			return JNIEnv.GetString(JNIEnv.CallObjectMethod(base.Handle, id_getLimit), JniHandleOwnership.TransferLocalRef);
		}
	}

	private static Delegate GetGetOrderByHandler()
	{
		if (cb_getOrderBy == null)
		{
			cb_getOrderBy = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetOrderBy));
		}
		return cb_getOrderBy;
	}

	private static nint n_GetOrderBy(IntPtr jnienv, IntPtr native__this)
	{
		return JNIEnv.NewString(Java.Lang.Object.GetObject<ISqlSpecification>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).OrderBy);
	}

	public string OrderBy
	{
		get
		{
			if (id_getOrderBy == IntPtr.Zero)
			{
				id_getOrderBy = JNIEnv.GetMethodID(class_ref, "getOrderBy", "()Ljava/lang/String;");
			}
			return JNIEnv.GetString(JNIEnv.CallObjectMethod(base.Handle, id_getOrderBy), JniHandleOwnership.TransferLocalRef);
		}
	}

	private static Delegate GetGetSelectionHandler()
	{
		if (cb_getSelection == null)
		{
			cb_getSelection = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetSelection));
		}
		return cb_getSelection;
	}

	private static nint n_GetSelection(IntPtr jnienv, IntPtr native__this)
	{
		return JNIEnv.NewString(Java.Lang.Object.GetObject<ISqlSpecification>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).Selection);
	}

	public string Selection
	{
		get
		{
			if (id_getSelection == IntPtr.Zero)
			{
				id_getSelection = JNIEnv.GetMethodID(class_ref, "getSelection", "()Ljava/lang/String;");
			}
			return JNIEnv.GetString(JNIEnv.CallObjectMethod(base.Handle, id_getSelection), JniHandleOwnership.TransferLocalRef);
		}
	}

	private static Delegate GetGetColumnsHandler()
	{
		if (cb_getColumns == null)
		{
			cb_getColumns = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetColumns));
		}
		return cb_getColumns;
	}

	private static nint n_GetColumns(IntPtr jnienv, IntPtr native__this)
	{
		// NewArray copies the managed string array into a new Java String[] and returns it to Java
		// as a local reference.
		return JNIEnv.NewArray(Java.Lang.Object.GetObject<ISqlSpecification>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).GetColumns());
	}

	public string[]? GetColumns()
	{
		if (id_getColumns == IntPtr.Zero)
		{
			id_getColumns = JNIEnv.GetMethodID(class_ref, "getColumns", "()[Ljava/lang/String;");
		}
		// GetArray copies the Java String[] into a managed string array and frees the local
		// reference the call returned.
		return (string[]?)JNIEnv.GetArray(JNIEnv.CallObjectMethod(base.Handle, id_getColumns), JniHandleOwnership.TransferLocalRef, typeof(string));
	}

	private static Delegate GetGetSelectionArgsHandler()
	{
		if (cb_getSelectionArgs == null)
		{
			cb_getSelectionArgs = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetSelectionArgs));
		}
		return cb_getSelectionArgs;
	}

	private static nint n_GetSelectionArgs(IntPtr jnienv, IntPtr native__this)
	{
		return JNIEnv.NewArray(Java.Lang.Object.GetObject<ISqlSpecification>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).GetSelectionArgs());
	}

	public string[]? GetSelectionArgs()
	{
		if (id_getSelectionArgs == IntPtr.Zero)
		{
			id_getSelectionArgs = JNIEnv.GetMethodID(class_ref, "getSelectionArgs", "()[Ljava/lang/String;");
		}
		return (string[]?)JNIEnv.GetArray(JNIEnv.CallObjectMethod(base.Handle, id_getSelectionArgs), JniHandleOwnership.TransferLocalRef, typeof(string));
	}
}
