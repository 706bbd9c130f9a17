/*
 * Binds the Java class com/solretec/core/storage/StringStorage so .NET code can create it and call
 * its three methods, each taking a SharedPreferences store: persist a string, read it back and
 * remove it. A .NET call packs its arguments into a stack array of JniArgumentValue and invokes
 * the Java virtual method through the shared _members table. A call from Java reaches a managed
 * subclass through a static n_ callback, which finds the managed peer and forwards to the virtual
 * method. The delegates for these callbacks are built on first request and cached in static
 * fields.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Solretec.Core.Storage {
	// This class is generated and must not be modified.
	[Register ("com/solretec/core/storage/StringStorage", DoNotGenerateAcw=true)]
	public class StringStorage : global::Com.Solretec.Core.Storage.AbstractStorage {
		/// <summary>
		/// Raw JNI class handle, read from the peer type held by the shared _members table.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Gives the base class this class's member table, so JNI lookups made there resolve
			// against com/solretec/core/storage/StringStorage.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// Both threshold members pass the Java class handle and the managed type from _members
			// to the base class.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer says whether this wrapper takes over
		/// the reference.
		/// </summary>
		protected StringStorage (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// The base gets IntPtr.Zero, so no Java object exists yet and the body below creates one.
		/// </summary>
		[Register (".ctor", "(Lcom/solretec/core/storage/StorageKey;Landroid/content/SharedPreferences;)V", "")]
		public unsafe StringStorage (global::Com.Solretec.Core.Storage.IStorageKey? key, global::Android.Content.ISharedPreferences? store) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Lcom/solretec/core/storage/StorageKey;Landroid/content/SharedPreferences;)V";

			// When a Java object is already attached, no second one is created.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null key or store reaches Java as a null reference.
				__args [0] = new JniArgumentValue ((key == null) ? IntPtr.Zero : ((global::Java.Lang.Object) key).Handle);
				__args [1] = new JniArgumentValue ((store == null) ? IntPtr.Zero : ((global::Java.Lang.Object) store).Handle);
				// The runtime type is passed so that a managed subclass gets a matching Java
				// instance; the handle is adopted before FinishCreateInstance runs the Java
				// constructor.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Only raw handles went to JNI, so key and store must stay reachable until the
				// call ends.
				GC.KeepAlive (key);
				GC.KeepAlive (store);
			}
		}

		/// <summary>
		/// Callback delegate, created at most once per successful check by the getter below.
		/// </summary>
		static Delegate cb_persistValue_Landroid_content_SharedPreferences_Ljava_lang_String_;
		#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute of PersistValue; it supplies the callback used when Java
		/// calls persistValue on a managed subclass.
		/// </summary>
		static Delegate GetPersistValue_Landroid_content_SharedPreferences_Ljava_lang_String_Handler ()
		{
			if (cb_persistValue_Landroid_content_SharedPreferences_Ljava_lang_String_ == null)
				cb_persistValue_Landroid_content_SharedPreferences_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_PersistValue_Landroid_content_SharedPreferences_Ljava_lang_String_);
			return cb_persistValue_Landroid_content_SharedPreferences_Ljava_lang_String_;
		}

		static void n_PersistValue_Landroid_content_SharedPreferences_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_store, IntPtr native_value)
		{
			// Finds the existing managed peer for the Java this reference without taking ownership
			// of it.
			global::Com.Solretec.Core.Storage.StringStorage __this = global::Java.Lang.Object.GetObject<global::Com.Solretec.Core.Storage.StringStorage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Content.ISharedPreferences? store = global::Java.Lang.Object.GetObject<global::Android.Content.ISharedPreferences> (native_store, JniHandleOwnership.DoNotTransfer)!;
			string? value = JNIEnv.GetString (native_value, JniHandleOwnership.DoNotTransfer)!;
			// The virtual call lets a managed override handle a call that started in Java.
			__this.PersistValue (store, value);
		}
		#pragma warning restore 0169

		[Register ("persistValue", "(Landroid/content/SharedPreferences;Ljava/lang/String;)V", "GetPersistValue_Landroid_content_SharedPreferences_Ljava_lang_String_Handler")]
		public virtual unsafe void PersistValue (global::Android.Content.ISharedPreferences? store, string? value)
		{
			// Creates a Java local reference for the string; the finally block deletes it even if
			// the call throws.
			IntPtr native_value = JNIEnv.NewString (value);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((store == null) ? IntPtr.Zero : ((global::Java.Lang.Object) store).Handle);
				__args [1] = new JniArgumentValue (native_value);
				// Virtual dispatch, so a Java override of persistValue runs instead of the base
				// method.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("persistValue.(Landroid/content/SharedPreferences;Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_value);
				GC.KeepAlive (store);
			}
		}

		static Delegate cb_readPersistedValue_Landroid_content_SharedPreferences_;
		#pragma warning disable 0169
		/// <summary>
		/// Same lazy pattern, for readPersistedValue.
		/// </summary>
		static Delegate GetReadPersistedValue_Landroid_content_SharedPreferences_Handler ()
		{
			if (cb_readPersistedValue_Landroid_content_SharedPreferences_ == null)
				cb_readPersistedValue_Landroid_content_SharedPreferences_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_ReadPersistedValue_Landroid_content_SharedPreferences_);
			return cb_readPersistedValue_Landroid_content_SharedPreferences_;
		}

		static IntPtr n_ReadPersistedValue_Landroid_content_SharedPreferences_ (IntPtr jnienv, IntPtr native__this, IntPtr native_store)
		{
			global::Com.Solretec.Core.Storage.StringStorage __this = global::Java.Lang.Object.GetObject<global::Com.Solretec.Core.Storage.StringStorage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Content.ISharedPreferences? store = global::Java.Lang.Object.GetObject<global::Android.Content.ISharedPreferences> (native_store, JniHandleOwnership.DoNotTransfer)!;
			// The managed result becomes a new Java string local reference handed back to the Java
			// caller.
			return JNIEnv.NewString (__this.ReadPersistedValue (store));
		}
		#pragma warning restore 0169

		[Register ("readPersistedValue", "(Landroid/content/SharedPreferences;)Ljava/lang/String;", "GetReadPersistedValue_Landroid_content_SharedPreferences_Handler")]
		public virtual unsafe string? ReadPersistedValue (global::Android.Content.ISharedPreferences? store)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((store == null) ? IntPtr.Zero : ((global::Java.Lang.Object) store).Handle);
				// The Java result comes back as a local reference.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("readPersistedValue.(Landroid/content/SharedPreferences;)Ljava/lang/String;", this, __args);
				// TransferLocalRef lets GetString release that reference after copying the text
				// into a .NET string.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (store);
			}
		}

		static Delegate cb_removePersistedValue_Landroid_content_SharedPreferences_;
		#pragma warning disable 0169
		/// <summary>
		/// Same lazy pattern, for removePersistedValue.
		/// </summary>
		static Delegate GetRemovePersistedValue_Landroid_content_SharedPreferences_Handler ()
		{
			if (cb_removePersistedValue_Landroid_content_SharedPreferences_ == null)
				cb_removePersistedValue_Landroid_content_SharedPreferences_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_RemovePersistedValue_Landroid_content_SharedPreferences_);
			return cb_removePersistedValue_Landroid_content_SharedPreferences_;
		}

		static void n_RemovePersistedValue_Landroid_content_SharedPreferences_ (IntPtr jnienv, IntPtr native__this, IntPtr native_store)
		{
			global::Com.Solretec.Core.Storage.StringStorage __this = global::Java.Lang.Object.GetObject<global::Com.Solretec.Core.Storage.StringStorage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Content.ISharedPreferences? store = global::Java.Lang.Object.GetObject<global::Android.Content.ISharedPreferences> (native_store, JniHandleOwnership.DoNotTransfer)!;
			// Forwards to the virtual method, so a managed override receives the removal request.
			__this.RemovePersistedValue (store);
		}
		#pragma warning restore 0169

		[Register ("removePersistedValue", "(Landroid/content/SharedPreferences;)V", "GetRemovePersistedValue_Landroid_content_SharedPreferences_Handler")]
		public virtual unsafe void RemovePersistedValue (global::Android.Content.ISharedPreferences? store)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((store == null) ? IntPtr.Zero : ((global::Java.Lang.Object) store).Handle);
				// Invoked virtually like the other two methods; only the store argument is passed.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("removePersistedValue.(Landroid/content/SharedPreferences;)V", this, __args);
			} finally {
				GC.KeepAlive (store);
			}
		}

		/// <summary>
		/// One member table for this class, keyed by its JNI name; every constructor, property and
		/// method above resolves its Java method IDs through it.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/solretec/core/storage/StringStorage", typeof (StringStorage));
	}
}
