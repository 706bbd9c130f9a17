/*
 * Stands in for Java objects whose concrete class has no managed wrapper, so the abstract helper's
 * OnCreate and OnUpgrade can still be called from managed code. Each override packs its arguments
 * into a stack block and invokes the abstract Java method by name and signature. It keeps the
 * database wrapper alive until the call returns.
 */
using Android.Database.Sqlite;
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Solretec.Core.Database.Helper;

[Register("com/solretec/core/database/helper/AbstractDbHelper", DoNotGenerateAcw = true)]
internal class AbstractDbHelperInvoker : AbstractDbHelper
{
	/// <summary>
	/// Keyed to the same Java class name as the base but to this invoker type, so method calls
	/// resolve against the wrapped Java instance.
	/// </summary>
	private static readonly JniPeerMembers _members = new XAPeerMembers("com/solretec/core/database/helper/AbstractDbHelper", typeof(AbstractDbHelperInvoker));

	[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
	public override JniPeerMembers JniPeerMembers => _members;

	[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
	protected override global::System.Type ThresholdType => _members.ManagedPeerType;

	public AbstractDbHelperInvoker(nint handle, JniHandleOwnership transfer)
		: base(handle, transfer)
	{
	}

	[Register("onCreate", "(Landroid/database/sqlite/SQLiteDatabase;)V", "GetOnCreate_Landroid_database_sqlite_SQLiteDatabase_Handler")]
	public override unsafe void OnCreate(SQLiteDatabase? db)
	{
		try
		{
			// A null database is passed to Java as a null reference.
			JniArgumentValue* value = stackalloc JniArgumentValue[1];
			*value = new JniArgumentValue((db == null) ? IntPtr.Zero : ((Java.Lang.Object)db).Handle);
			_members.InstanceMethods.InvokeAbstractVoidMethod("onCreate.(Landroid/database/sqlite/SQLiteDatabase;)V", this, value);
		}
		finally
		{
			GC.KeepAlive(db);
		}
	}

	[Register("onUpgrade", "(Landroid/database/sqlite/SQLiteDatabase;II)V", "GetOnUpgrade_Landroid_database_sqlite_SQLiteDatabase_IIHandler")]
	public override unsafe void OnUpgrade(SQLiteDatabase? db, int oldVersion, int newVersion)
	{
		try
		{
			// Slots follow the signature: database, old version, then new version; swapping the
			// two ints would silently pass the versions in reverse.
			JniArgumentValue* value = stackalloc JniArgumentValue[3];
			*value = new JniArgumentValue((db == null) ? IntPtr.Zero : ((Java.Lang.Object)db).Handle);
			value[1] = new JniArgumentValue(oldVersion);
			value[2] = new JniArgumentValue(newVersion);
			_members.InstanceMethods.InvokeAbstractVoidMethod("onUpgrade.(Landroid/database/sqlite/SQLiteDatabase;II)V", this, value);
		}
		finally
		{
			// Keeps the database wrapper reachable until Java has finished using its handle.
			GC.KeepAlive(db);
		}
	}
}
