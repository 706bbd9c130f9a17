/*
 * Binds a Java database helper class under the managed AbstractDbHelper type. Construction takes
 * an Android Context and a map from TriggerKey to lists of Runnable, converts the map into a Java
 * Map for the Java constructor, and deletes that temporary reference afterwards. OnCreate and
 * OnUpgrade forward to the Java methods of the same names. The n_ callbacks route Java calls of
 * those methods back to managed overrides. The nested Companion only wraps a Java companion object
 * and adds no members.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Solretec.Core.Database.Helper {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.solretec.core.database.helper']/class[@name='CoreDbHelper']"
	[global::Android.Runtime.Register ("com/solretec/core/database/helper/CoreDbHelper", DoNotGenerateAcw=true)]
	public partial class CoreDbHelper : global::Com.Solretec.Core.Database.Helper.AbstractDbHelper {

		/// <summary>
		/// Const, so callers embed 5 at build time; a change on the Java side is not seen until
		/// this value is changed too.
		/// </summary>
		[global::Android.Runtime.Register ("DATABASE_VERSION")]
		public const int DatabaseVersion = 5;

		// Metadata.xml XPath class reference: path="/api/package[@name='com.solretec.core.database.helper']/class[@name='CoreDbHelper.Companion']"
		[global::Android.Runtime.Register ("com/solretec/core/database/helper/CoreDbHelper$Companion", DoNotGenerateAcw=true)]
		public sealed partial class Companion : global::Java.Lang.Object {
			/// <summary>
			/// Handle of the Companion Java class, separate from the outer class_ref below.
			/// </summary>
			internal new static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Used only by the runtime to wrap an existing Java Companion reference.
			/// </summary>
			internal Companion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Call table keyed to the JNI name of the nested class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/solretec/core/database/helper/CoreDbHelper$Companion", typeof (Companion));
		}

		/// <summary>
		/// Handle of the CoreDbHelper Java class; it hides the class_ref of AbstractDbHelper.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "The base constructor is preserved by JNI marshaling.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "The base constructor is preserved by JNI marrshaling.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "The base constructor is preserved by JNI marrshaling.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java helper that already exists.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "The base constructor is preserved by JNI marshaling.")]
		protected CoreDbHelper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.solretec.core.database.helper']/class[@name='CoreDbHelper']/constructor[@name='CoreDbHelper' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.util.Map&lt;com.solretec.core.database.trigger.TriggerKey, ? extends java.util.List&lt;? extends java.lang.Runnable&gt;&gt;']]"
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;Ljava/util/Map;)V", "")]
		public unsafe CoreDbHelper (global::Android.Content.Context? context, global::System.Collections.Generic.IDictionary<global::Com.Solretec.Core.Database.Trigger.TriggerKey, global::System.Collections.Generic.IList<global::Java.Lang.IRunnable>>? triggerMap) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If the handle is already bound, this object was created from the Java side, and
			// making a second Java instance would orphan one.
			if (Handle != IntPtr.Zero)
				return;

			// The managed dictionary becomes a Java Map local reference, which this constructor
			// owns and must delete in the finally block.
			IntPtr native_triggerMap = global::Android.Runtime.JavaDictionary<global::Com.Solretec.Core.Database.Trigger.TriggerKey, global::System.Collections.Generic.IList<global::Java.Lang.IRunnable>>.ToLocalJniHandle (triggerMap);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null context is passed as a null Java reference.
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (native_triggerMap);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Ljava/util/Map;)V", GetType (), __args);
				// The handle must be bound before FinishCreateInstance runs the Java constructor
				// on this object.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Ljava/util/Map;)V", this, __args);
			} finally {
				// Only the map handle was created here, so only that handle is deleted. The
				// context and map wrappers are kept alive until the Java constructor has returned.
				JNIEnv.DeleteLocalRef (native_triggerMap);
				GC.KeepAlive (context);
				GC.KeepAlive (triggerMap);
			}
		}

		/// <summary>
		/// Cached delegate for Java-to-managed onCreate calls, built once on demand.
		/// </summary>
		static Delegate? cb_onCreate_Landroid_database_sqlite_SQLiteDatabase_;
#pragma warning disable 0169
		static Delegate GetOnCreate_Landroid_database_sqlite_SQLiteDatabase_Handler ()
		{
			if (cb_onCreate_Landroid_database_sqlite_SQLiteDatabase_ == null)
				cb_onCreate_Landroid_database_sqlite_SQLiteDatabase_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnCreate_Landroid_database_sqlite_SQLiteDatabase_);
			return cb_onCreate_Landroid_database_sqlite_SQLiteDatabase_;
		}

		/// <summary>
		/// Java calls this for onCreate on an object backed by a managed subclass. The database
		/// wrapper may be null and is passed on as it is.
		/// </summary>
		static void n_OnCreate_Landroid_database_sqlite_SQLiteDatabase_ (IntPtr jnienv, IntPtr native__this, IntPtr native_db)
		{
			global::Com.Solretec.Core.Database.Helper.CoreDbHelper __this = global::Java.Lang.Object.GetObject<global::Com.Solretec.Core.Database.Helper.CoreDbHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Database.Sqlite.SQLiteDatabase? db = global::Java.Lang.Object.GetObject<global::Android.Database.Sqlite.SQLiteDatabase> (native_db, JniHandleOwnership.DoNotTransfer);
			__this.OnCreate (db);
		}
#pragma warning restore 0169

		/// <summary>
		/// When a managed subclass overrides OnCreate and calls base, this call reaches the Java
		/// implementation instead of returning to the override.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "The base constructor is preserved by JNI marrshaling.")]
		[global::Android.Runtime.Register ("onCreate", "(Landroid/database/sqlite/SQLiteDatabase;)V", "GetOnCreate_Landroid_database_sqlite_SQLiteDatabase_Handler")]
		public override unsafe void OnCreate (global::Android.Database.Sqlite.SQLiteDatabase? db)
		{
			const string __id = "onCreate.(Landroid/database/sqlite/SQLiteDatabase;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((db == null) ? IntPtr.Zero : ((global::Java.Lang.Object) db).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (db);
			}
		}

		/// <summary>
		/// Cached delegate for Java-to-managed onUpgrade calls.
		/// </summary>
		static Delegate? cb_onUpgrade_Landroid_database_sqlite_SQLiteDatabase_II;
#pragma warning disable 0169
		static Delegate GetOnUpgrade_Landroid_database_sqlite_SQLiteDatabase_IIHandler ()
		{
			if (cb_onUpgrade_Landroid_database_sqlite_SQLiteDatabase_II == null)
				cb_onUpgrade_Landroid_database_sqlite_SQLiteDatabase_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLII_V) n_OnUpgrade_Landroid_database_sqlite_SQLiteDatabase_II);
			return cb_onUpgrade_Landroid_database_sqlite_SQLiteDatabase_II;
		}

		/// <summary>
		/// Java calls this for onUpgrade. The version numbers arrive as plain ints. db passes
		/// through the null-forgiving operator, so a null database reaches OnUpgrade unchanged.
		/// </summary>
		static void n_OnUpgrade_Landroid_database_sqlite_SQLiteDatabase_II (IntPtr jnienv, IntPtr native__this, IntPtr native_db, int oldVersion, int newVersion)
		{
			global::Com.Solretec.Core.Database.Helper.CoreDbHelper __this = global::Java.Lang.Object.GetObject<global::Com.Solretec.Core.Database.Helper.CoreDbHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Database.Sqlite.SQLiteDatabase? db = global::Java.Lang.Object.GetObject<global::Android.Database.Sqlite.SQLiteDatabase> (native_db, JniHandleOwnership.DoNotTransfer);
			__this.OnUpgrade (db!, oldVersion, newVersion);
		}
#pragma warning restore 0169

		/// <summary>
		/// Forwards to Java onUpgrade. For an upgrade from version 4 to 5, __args holds db, 4 and
		/// 5. The ints need no cleanup, so the finally block only keeps db alive.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "The base constructor is preserved by JNI marrshaling.")]
		[global::Android.Runtime.Register ("onUpgrade", "(Landroid/database/sqlite/SQLiteDatabase;II)V", "GetOnUpgrade_Landroid_database_sqlite_SQLiteDatabase_IIHandler")]
		public override unsafe void OnUpgrade (global::Android.Database.Sqlite.SQLiteDatabase db, int oldVersion, int newVersion)
		{
			const string __id = "onUpgrade.(Landroid/database/sqlite/SQLiteDatabase;II)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((db == null) ? IntPtr.Zero : ((global::Java.Lang.Object) db).Handle);
				__args [1] = new JniArgumentValue (oldVersion);
				__args [2] = new JniArgumentValue (newVersion);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (db);
			}
		}

		/// <summary>
		/// Call table shared by the constructor and both overrides.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/solretec/core/database/helper/CoreDbHelper", typeof (CoreDbHelper));
	}
}
