/*
 * Wraps the Java class that stores shard models in SQLite so that .NET code can create it and call
 * its row-mapping methods over JNI. Each managed call packs its arguments into JNI values and
 * invokes the Java method through the shared peer members. The Java result is then wrapped back as
 * a managed object. For each virtual method, a lazily built static delegate and a static `n_`
 * method carry calls from Java back into the managed override, so subclasses can replace the
 * mapping. The public constructor has to create the Java instance before any method can be called
 * on it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Solretec.Core.Shard {
	/// <summary>
	/// DoNotGenerateAcw tells the Android build that the Java class named here already exists, so
	/// no Java wrapper class is emitted for this type.
	/// </summary>
	[global::Android.Runtime.Register ("com/solretec/core/shard/ShardModelRepository", DoNotGenerateAcw=true)]
	public class ShardModelRepository : global::Com.Solretec.Core.Database.Repository.AbstractSqliteRepository {
		/// <summary>
		/// This one member table is the JNI lookup for every constructor, method and class handle
		/// used below.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/solretec/core/shard/ShardModelRepository", typeof (ShardModelRepository));

		/// <summary>
		/// The `new` modifier hides the base repository's class_ref, so code that asks this type
		/// gets the handle of the shard repository's own Java class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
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

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimming doesn't currently support Activator.CreateInstance(Type, params object[])")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL3050:RequiresDynamicCode", Justification = "Dynamic registration of the Android.Runtime.JavaProxyThrowable constructor(s) is unsupported when static registrar code generation is enabled")]
		protected ShardModelRepository (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "(Lcom/solretec/core/database/helper/CoreDbHelper;Lcom/solretec/core/handler/ConcurrentHandlerHolder;)V", "")]
		public unsafe ShardModelRepository (global::Com.Solretec.Core.Database.Helper.CoreDbHelper coreDbHelper, global::Com.Solretec.Core.Handler.ConcurrentHandlerHolder concurrentHandlerHolder) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Lcom/solretec/core/database/helper/CoreDbHelper;Lcom/solretec/core/handler/ConcurrentHandlerHolder;)V";

			// A handle that is already set means the Java object already exists, for example when
			// Java built it and activated this managed peer, so a second one must not be created.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null helper or holder is passed as a zero handle, which Java receives as null.
				__args [0] = new JniArgumentValue ((coreDbHelper == null) ? IntPtr.Zero : ((global::Java.Lang.Object) coreDbHelper).Handle);
				__args [1] = new JniArgumentValue ((concurrentHandlerHolder == null) ? IntPtr.Zero : concurrentHandlerHolder.Handle);
				// Passing the runtime type lets a managed subclass get an instance of its own Java
				// class rather than of the base Java class.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				// The new local reference is handed to this wrapper, so it must be attached before
				// FinishCreateInstance runs the Java constructor.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Only raw handles sit in the argument buffer, so the managed arguments are kept
				// reachable until the JNI call has returned.
				global::System.GC.KeepAlive (coreDbHelper);
				global::System.GC.KeepAlive (concurrentHandlerHolder);
			}
		}

		/// <summary>
		/// This delegate is built once on the first request and is then reused for every callback
		/// from Java.
		/// </summary>
		static Delegate? cb_contentValuesFromItem_Lcom_solretec_core_shard_ShardModel_;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on ContentValuesFromItem(ShardModel) refers to this method by
		/// name to obtain the native callback.
		/// </summary>
		static Delegate GetContentValuesFromItem_Lcom_solretec_core_shard_ShardModel_Handler ()
		{
			if (cb_contentValuesFromItem_Lcom_solretec_core_shard_ShardModel_ == null)
				cb_contentValuesFromItem_Lcom_solretec_core_shard_ShardModel_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_ContentValuesFromItem_Lcom_solretec_core_shard_ShardModel_);
			return cb_contentValuesFromItem_Lcom_solretec_core_shard_ShardModel_;
		}

		/// <summary>
		/// Java's `this` and the item are wrapped without taking ownership, the managed virtual
		/// method is called, and its result is returned to Java as a new local reference.
		/// </summary>
		static IntPtr n_ContentValuesFromItem_Lcom_solretec_core_shard_ShardModel_ (IntPtr jnienv, IntPtr native__this, IntPtr native_item)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Solretec.Core.Shard.ShardModelRepository> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var item = global::Java.Lang.Object.GetObject<Com.Solretec.Core.Shard.ShardModel> (native_item, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Content.ContentValues? __ret = __this.ContentValuesFromItem (item);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// This overload takes the concrete ShardModel and has its own JNI signature, separate from
		/// the Object overload further down.
		/// </summary>
		[Register ("contentValuesFromItem", "(Lcom/solretec/core/shard/ShardModel;)Landroid/content/ContentValues;", "GetContentValuesFromItem_Lcom_solretec_core_shard_ShardModel_Handler")]
		public virtual unsafe global::Android.Content.ContentValues? ContentValuesFromItem (global::Com.Solretec.Core.Shard.ShardModel? item)
		{
			const string __id = "contentValuesFromItem.(Lcom/solretec/core/shard/ShardModel;)Landroid/content/ContentValues;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((item == null) ? IntPtr.Zero : ((global::Java.Lang.Object) item).Handle);
				// Virtual invocation means that a managed subclass override is reached through the
				// callback handler above.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Android.Content.ContentValues> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (item);
			}
		}

		static Delegate? cb_itemFromCursor_Landroid_database_Cursor_;
#pragma warning disable 0169
		static Delegate GetItemFromCursor_Landroid_database_Cursor_Handler ()
		{
			if (cb_itemFromCursor_Landroid_database_Cursor_ == null)
				cb_itemFromCursor_Landroid_database_Cursor_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_ItemFromCursor_Landroid_database_Cursor_);
			return cb_itemFromCursor_Landroid_database_Cursor_;
		}

		static IntPtr n_ItemFromCursor_Landroid_database_Cursor_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cursor)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Solretec.Core.Shard.ShardModelRepository> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Unlike the other callbacks, the cursor is not forced non-null, so a null cursor from
			// Java reaches ItemFromCursor as null.
			var cursor = global::Java.Lang.Object.GetObject<Android.Database.ICursor> (native_cursor, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object? __ret = __this.ItemFromCursor (cursor);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		[Register ("itemFromCursor", "(Landroid/database/Cursor;)Lcom/solretec/core/shard/ShardModel;", "GetItemFromCursor_Landroid_database_Cursor_Handler")]
		public override unsafe global::Java.Lang.Object? ItemFromCursor (global::Android.Database.ICursor? cursor)
		{
			const string __id = "itemFromCursor.(Landroid/database/Cursor;)Lcom/solretec/core/shard/ShardModel;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((cursor == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cursor).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (cursor);
			}
		}

		/// <summary>
		/// This cache backs the Object overload of contentValuesFromItem, which Java reaches
		/// through the base repository's generic signature.
		/// </summary>
		static Delegate? cb_contentValuesFromItem_Ljava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetContentValuesFromItem_Ljava_lang_Object_Handler ()
		{
			if (cb_contentValuesFromItem_Ljava_lang_Object_ == null)
				cb_contentValuesFromItem_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_ContentValuesFromItem_Ljava_lang_Object_);
			return cb_contentValuesFromItem_Ljava_lang_Object_;
		}

		/// <summary>
		/// new_p0 arrives as a plain Java object and is passed to the Object overload, not to the
		/// ShardModel overload.
		/// </summary>
		static IntPtr n_ContentValuesFromItem_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_new_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Solretec.Core.Shard.ShardModelRepository> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var new_p0 = global::Java.Lang.Object.GetObject<Java.Lang.Object> (native_new_p0, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Content.ContentValues? __ret = __this.ContentValuesFromItem (new_p0);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// This overrides the base repository's method; the JNI id calls the Java `(Object)`
		/// method, which keeps it distinct from the ShardModel overload above.
		/// </summary>
		[Register ("contentValuesFromItem", "(Ljava/lang/Object;)Landroid/content/ContentValues;", "GetContentValuesFromItem_Ljava_lang_Object_Handler")]
		public override unsafe global::Android.Content.ContentValues? ContentValuesFromItem (global::Java.Lang.Object? new_p0)
		{
			const string __id = "contentValuesFromItem.(Ljava/lang/Object;)Landroid/content/ContentValues;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((new_p0 == null) ? IntPtr.Zero : new_p0.Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The returned local reference is transferred to the wrapper, and a null Java
				// result becomes null here.
				return global::Java.Lang.Object.GetObject<global::Android.Content.ContentValues> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (new_p0);
			}
		}
	}
}
