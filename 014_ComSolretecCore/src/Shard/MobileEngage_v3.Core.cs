/*
 * Exposes the Java class com.solretec.core.shard.ShardModel and its nested Builder to managed code
 * through JNI. Each managed member finds a Java method by its name-and-signature key in the
 * class's static peer-member table, invokes it virtually, and converts strings, maps and objects
 * between managed values and JNI handles. Calls also run the other way: each Register attribute
 * names a connector method that lazily builds and caches a delegate to a static n_ callback. That
 * callback resolves the managed peer and calls the virtual member, so a managed override is
 * reached from Java. The Builder is set up by chained calls that each return a Builder, and Build
 * then yields the model.
 */
using Android.Runtime;
using Com.Solretec.Core.Provider.Timestamp;
using Com.Solretec.Core.Provider.Uuid;
using Java.Interop;
using Java.Lang;
using System;
using System.Collections.Generic;

namespace Com.Solretec.Core.Shard
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.solretec.core.shard']/class[@name='ShardModel']"
	[global::Android.Runtime.Register ("com/solretec/core/shard/ShardModel", DoNotGenerateAcw=true)]
	public class ShardModel : global::Java.Lang.Object {
		/// <summary>
		/// JNI class reference and method-ID cache for the Java class named here; the constructor,
		/// getters and Threshold properties all read it, so the class name string must match the
		/// Java class exactly or every lookup fails.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/solretec/core/shard/ShardModel", typeof (ShardModel));

		/// <summary>
		/// Raw JNI class handle, read from the same peer-member table as every other member.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Returning this class's own table makes the base Java.Lang.Object resolve methods against
		/// ShardModel's Java class rather than a base class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType both come from _members, so the Java class and the
		/// managed type they report stay in step.
		/// </summary>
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
		/// Wraps a Java object that already exists; transfer decides whether this wrapper takes
		/// over the JNI reference, as happens when GetObject materialises the result of
		/// Builder.Build.
		/// </summary>
		protected ShardModel (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.solretec.core.shard']/class[@name='ShardModel']/constructor[@name='ShardModel' and count(parameter)=5 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.util.Map&lt;java.lang.String, java.lang.Object&gt;'] and parameter[4][@type='long'] and parameter[5][@type='long']]"
		[Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Ljava/util/Map;JJ)V", "")]
		public unsafe ShardModel (string id, string type, global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object>? data, long timestamp, long ttl)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java object is already bound to this wrapper, so a second
			// Java object must not be created.
			if (Handle != IntPtr.Zero)
				return;

			// These three local references are created before the try and are released in the
			// finally block once the Java constructor has run.
			IntPtr native_id = JNIEnv.NewString (id);
			IntPtr native_type = JNIEnv.NewString (type);
			IntPtr native_data = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.ToLocalJniHandle (data);

			// Signature: String, String, Map, then two Java longs (J); the five argument slots
			// filled below must follow this order.
			const string __id = "(Ljava/lang/String;Ljava/lang/String;Ljava/util/Map;JJ)V";
			try {
				// The argument buffer is on the stack and lives only for this constructor call.
				JniArgumentValue* __jnienv = stackalloc JniArgumentValue [5];
				__jnienv [0] = new JniArgumentValue (native_id);
				__jnienv [1] = new JniArgumentValue (native_type);
				__jnienv [2] = new JniArgumentValue (native_data);
				__jnienv [3] = new JniArgumentValue (timestamp);
				__jnienv [4] = new JniArgumentValue (ttl);
				// StartCreateInstance uses this object's runtime type, so a managed subclass is
				// not forced into the plain ShardModel Java class. SetHandle binds the new Java
				// object to this wrapper and takes over its local reference, and
				// FinishCreateInstance completes construction with the same arguments. The three
				// calls must keep this order.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __jnienv);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __jnienv);
			} finally {
				// Keeps data reachable until the Java call has returned, then frees the three
				// local references whether or not construction threw.
				global::System.GC.KeepAlive (data);
				JNIEnv.DeleteLocalRef (native_id);
				JNIEnv.DeleteLocalRef (native_type);
				JNIEnv.DeleteLocalRef (native_data);
			}
		}

		/// <summary>
		/// Delegate for Java's getData callback, built by GetGetDataHandler on first request and
		/// reused afterwards.
		/// </summary>
		static Delegate? cb_getData;
#pragma warning disable 0169
		static Delegate GetGetDataHandler ()
		{
			if (cb_getData == null)
				cb_getData = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetData);
			return cb_getData;
		}

		/// <summary>
		/// Runs when Java calls getData on a managed peer. It looks up the wrapper without taking
		/// ownership of the this reference, reads the virtual Data property and returns it as a new
		/// local Map reference.
		/// </summary>
		static IntPtr n_GetData (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Solretec.Core.Shard.ShardModel __this = global::Java.Lang.Object.GetObject<global::Com.Solretec.Core.Shard.ShardModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.ToLocalJniHandle (__this.Data);
		}
#pragma warning restore 0169

		public virtual unsafe global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> Data {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.core.shard']/class[@name='ShardModel']/method[@name='getData' and count(parameter)=0]"
			[Register ("getData", "()Ljava/util/Map;", "GetGetDataHandler")]
			get {
				const string __id = "getData.()Ljava/util/Map;";
				// Virtual invocation with no arguments; the returned Map handle is a local
				// reference.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef hands the returned local reference to the dictionary wrapper,
				// so this getter has nothing to delete.
				return global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// Cached delegate for the getId callback, created lazily by GetGetIdHandler.
		/// </summary>
		static Delegate? cb_getId;
#pragma warning disable 0169
		static Delegate GetGetIdHandler ()
		{
			if (cb_getId == null)
				cb_getId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetId);
			return cb_getId;
		}

		/// <summary>
		/// Same shape as n_GetData, but the managed string is returned to Java as a newly created
		/// Java string.
		/// </summary>
		static IntPtr n_GetId (nint jnienv, nint native__this) {
			global::Com.Solretec.Core.Shard.ShardModel __this = global::Java.Lang.Object.GetObject<global::Com.Solretec.Core.Shard.ShardModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.Id);
		}
#pragma warning restore 0169

		public virtual unsafe string? Id {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.core.shard']/class[@name='ShardModel']/method[@name='getId' and count(parameter)=0]"
			[Register ("getId", "()Ljava/lang/String;", "GetGetIdHandler")]
			get {
				const string __id = "getId.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetString copies the Java string into a managed string and, with
				// TransferLocalRef, releases the returned local reference.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for the getTimestamp callback.
		/// </summary>
		static Delegate? cb_getTimestamp;
#pragma warning disable 0169
		static Delegate GetGetTimestampHandler ()
		{
			if (cb_getTimestamp == null)
				cb_getTimestamp = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetTimestamp);
			return cb_getTimestamp;
		}

		/// <summary>
		/// A Java long maps straight to a C# long, so this callback needs no handle conversion or
		/// reference cleanup.
		/// </summary>
		static long n_GetTimestamp (nint jnienv, nint native__this)
		{
			global::Com.Solretec.Core.Shard.ShardModel __this = global::Java.Lang.Object.GetObject<global::Com.Solretec.Core.Shard.ShardModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Timestamp;
		}
#pragma warning restore 0169

		public virtual unsafe long Timestamp {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.core.shard']/class[@name='ShardModel']/method[@name='getTimestamp' and count(parameter)=0]"
			[Register ("getTimestamp", "()J", "GetGetTimestampHandler")]
			get {
				const string __id = "getTimestamp.()J";
				// The primitive result comes back by value, so no wrapping or reference handling
				// is needed.
				var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Cached delegate for the getTtl callback.
		/// </summary>
		static Delegate? cb_getTtl;
#pragma warning disable 0169
		static Delegate GetGetTtlHandler ()
		{
			if (cb_getTtl == null)
				cb_getTtl = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetTtl);
			return cb_getTtl;
		}

		/// <summary>
		/// Returns the virtual Ttl value to Java unchanged as a primitive long.
		/// </summary>
		static long n_GetTtl (nint jnienv, nint native__this)
		{
			global::Com.Solretec.Core.Shard.ShardModel __this = global::Java.Lang.Object.GetObject<global::Com.Solretec.Core.Shard.ShardModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Ttl;
		}
#pragma warning restore 0169

		public virtual unsafe long Ttl {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.core.shard']/class[@name='ShardModel']/method[@name='getTtl' and count(parameter)=0]"
			[Register ("getTtl", "()J", "GetGetTtlHandler")]
			get {
				const string __id = "getTtl.()J";
				// The model's Ttl is a primitive long here, unlike the Builder's Ttl setter, which
				// takes a boxed Long.
				var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Cached delegate for the getType callback.
		/// </summary>
		static Delegate? cb_getType;
#pragma warning disable 0169
		static Delegate GetGetTypeHandler ()
		{
			if (cb_getType == null)
				cb_getType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetType);
			return cb_getType;
		}

		/// <summary>
		/// Converts the managed Type string into a new Java string for the Java caller.
		/// </summary>
		static IntPtr n_GetType (nint jnienv, nint native__this) {
			global::Com.Solretec.Core.Shard.ShardModel __this = global::Java.Lang.Object.GetObject<global::Com.Solretec.Core.Shard.ShardModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.Type);
		}
#pragma warning restore 0169

		public virtual unsafe string? Type {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.core.shard']/class[@name='ShardModel']/method[@name='getType' and count(parameter)=0]"
			[Register ("getType", "()Ljava/lang/String;", "GetGetTypeHandler")]
			get {
				const string __id = "getType.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// As in Id, the returned local string reference is released as part of the
				// conversion.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.solretec.core.shard']/class[@name='ShardModel.Builder']"
		[global::Android.Runtime.Register ("com/solretec/core/shard/ShardModel$Builder", DoNotGenerateAcw=true)]
		public class Builder : global::Java.Lang.Object {
			/// <summary>
			/// Separate peer table for the nested Java class; the $ in the name is the JNI spelling
			/// of a nested class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/solretec/core/shard/ShardModel$Builder", typeof (Builder));

			/// <summary>
			/// JNI class handle for the nested Builder class, read from its own table.
			/// </summary>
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
			/// Wraps an existing Java Builder, for example one returned by a chained call.
			/// </summary>
			protected Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.solretec.core.shard']/class[@name='ShardModel.Builder']/constructor[@name='ShardModel.Builder' and count(parameter)=2 and parameter[1][@type='com.solretec.core.provider.timestamp.TimestampProvider'] and parameter[2][@type='com.solretec.core.provider.uuid.UUIDProvider']]"
			[Register (".ctor", "(Lcom/solretec/core/provider/timestamp/TimestampProvider;Lcom/solretec/core/provider/uuid/UUIDProvider;)V", "")]
			public unsafe Builder (global::Com.Solretec.Core.Provider.Timestamp.TimestampProvider timestampProvider, global::Com.Solretec.Core.Provider.Uuid.UUIDProvider uuidProvider)
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// A handle that is already set means the Java object exists, so construction is
				// skipped.
				if (Handle != IntPtr.Zero)
					return;

				try {
					JniArgumentValue* __jnienv = stackalloc JniArgumentValue [2];
					// Each provider is passed by its existing Java handle rather than by a new
					// local reference, and a null provider becomes a zero handle.
					__jnienv [0] = new JniArgumentValue ((timestampProvider == null) ? IntPtr.Zero : ((global::Java.Lang.Object) timestampProvider).Handle);
					__jnienv [1] = new JniArgumentValue ((uuidProvider == null) ? IntPtr.Zero : ((global::Java.Lang.Object) uuidProvider).Handle);
					const string __id = "(Lcom/solretec/core/provider/timestamp/TimestampProvider;Lcom/solretec/core/provider/uuid/UUIDProvider;)V";
					var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __jnienv);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance (__id, this, __jnienv);
				} finally {
					// No local references were created here, so the finally block only keeps the
					// two providers reachable until the Java constructor returns.
					global::System.GC.KeepAlive (timestampProvider);
					global::System.GC.KeepAlive (uuidProvider);
				}
			}

			/// <summary>
			/// Cached delegate for the build callback, created on first request.
			/// </summary>
			static Delegate? cb_build;
#pragma warning disable 0169
			static Delegate GetBuildHandler ()
			{
				if (cb_build == null)
					cb_build = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Build);
				return cb_build;
			}

			/// <summary>
			/// Runs when Java calls build on a managed peer. It calls the virtual Build and returns
			/// a new local reference to the resulting model.
			/// </summary>
			static IntPtr n_Build (nint jnienv, nint native__this)
			{
				global::Com.Solretec.Core.Shard.ShardModel.Builder __this = global::Java.Lang.Object.GetObject<global::Com.Solretec.Core.Shard.ShardModel.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle (__this.Build ());
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.core.shard']/class[@name='ShardModel.Builder']/method[@name='build' and count(parameter)=0]"
			[Register ("build", "()Lcom/solretec/core/shard/ShardModel;", "GetBuildHandler")]
			public virtual unsafe global::Com.Solretec.Core.Shard.ShardModel Build ()
			{
				const string __id = "build.()Lcom/solretec/core/shard/ShardModel;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetObject finds or creates the managed ShardModel wrapper and takes over the
				// local reference Java returned.
				return global::Java.Lang.Object.GetObject<global::Com.Solretec.Core.Shard.ShardModel> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}

			/// <summary>
			/// Cached delegate for the payloadEntries callback.
			/// </summary>
			static Delegate? cb_payloadEntries_Ljava_util_Map_;
#pragma warning disable 0169
			static Delegate GetPayloadEntries_Ljava_util_Map_Handler ()
			{
				if (cb_payloadEntries_Ljava_util_Map_ == null)
					cb_payloadEntries_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_PayloadEntries_Ljava_util_Map_);
				return cb_payloadEntries_Ljava_util_Map_;
			}

			/// <summary>
			/// The incoming map is borrowed with DoNotTransfer, because the Java caller owns that
			/// argument reference for the duration of the call.
			/// </summary>
			static IntPtr n_PayloadEntries_Ljava_util_Map_ (nint jnienv, nint native__this, nint native_entries)
			{
				global::Com.Solretec.Core.Shard.ShardModel.Builder __this = global::Java.Lang.Object.GetObject<global::Com.Solretec.Core.Shard.ShardModel.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object>? entries = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.FromJniHandle (native_entries, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle (__this.PayloadEntries (entries));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.core.shard']/class[@name='ShardModel.Builder']/method[@name='payloadEntries' and count(parameter)=1 and parameter[1][@type='java.util.Map&lt;java.lang.String, java.lang.Object&gt;']]"
			[Register ("payloadEntries", "(Ljava/util/Map;)Lcom/solretec/core/shard/ShardModel$Builder;", "GetPayloadEntries_Ljava_util_Map_Handler")]
			public virtual unsafe global::Com.Solretec.Core.Shard.ShardModel.Builder PayloadEntries (global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> entries)
			{
				// Converts the dictionary into a local Java Map reference, which is deleted in
				// finally after the Java call.
				IntPtr native_entries = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.ToLocalJniHandle (entries);
				try {
					JniArgumentValue* __jnienv = stackalloc JniArgumentValue [1];
					__jnienv [0] = new JniArgumentValue (native_entries);
					const string __id = "payloadEntries.(Ljava/util/Map;)Lcom/solretec/core/shard/ShardModel$Builder;";
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __jnienv);
					// Chained call: the method returns whatever Builder Java hands back, wrapped.
					// It does not assume this is the same object as this.
					return global::Java.Lang.Object.GetObject<global::Com.Solretec.Core.Shard.ShardModel.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					// entries stays reachable until the Java call ends, and the converted map
					// reference is freed even if the call throws.
					global::System.GC.KeepAlive (entries);
					JNIEnv.DeleteLocalRef (native_entries);
				}
			}

			/// <summary>
			/// Cached delegate for the payloadEntry callback.
			/// </summary>
			static Delegate? cb_payloadEntry_Ljava_lang_String_Ljava_lang_Object_;
#pragma warning disable 0169
			static Delegate GetPayloadEntry_Ljava_lang_String_Ljava_lang_Object_Handler ()
			{
				if (cb_payloadEntry_Ljava_lang_String_Ljava_lang_Object_ == null)
					cb_payloadEntry_Ljava_lang_String_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_PayloadEntry_Ljava_lang_String_Ljava_lang_Object_);
				return cb_payloadEntry_Ljava_lang_String_Ljava_lang_Object_;
			}

			/// <summary>
			/// Converts the Java key into a managed string and the value into a managed wrapper,
			/// both without taking ownership, then forwards to the virtual PayloadEntry.
			/// </summary>
			static IntPtr n_PayloadEntry_Ljava_lang_String_Ljava_lang_Object_ (nint jnienv, nint native__this, nint native_key, nint native_value)
			{
				global::Com.Solretec.Core.Shard.ShardModel.Builder __this = global::Java.Lang.Object.GetObject<global::Com.Solretec.Core.Shard.ShardModel.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string? key = JNIEnv.GetString (native_key, JniHandleOwnership.DoNotTransfer)!;
				global::Java.Lang.Object? value = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_value, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.PayloadEntry (key, value));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.core.shard']/class[@name='ShardModel.Builder']/method[@name='payloadEntry' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.Object']]"
			[Register ("payloadEntry", "(Ljava/lang/String;Ljava/lang/Object;)Lcom/solretec/core/shard/ShardModel$Builder;", "GetPayloadEntry_Ljava_lang_String_Ljava_lang_Object_Handler")]
			public virtual unsafe global::Com.Solretec.Core.Shard.ShardModel.Builder PayloadEntry (string key, global::Java.Lang.Object value)
			{
				// Only the key needs a new local reference; the value is passed by its existing
				// handle.
				IntPtr native_key = JNIEnv.NewString (key);
				try {
					JniArgumentValue* __jnienv = stackalloc JniArgumentValue [2];
					__jnienv [0] = new JniArgumentValue (native_key);
					// A null value is passed to Java as a zero handle.
					__jnienv [1] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					const string __id = "payloadEntry.(Ljava/lang/String;Ljava/lang/Object;)Lcom/solretec/core/shard/ShardModel$Builder;";
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __jnienv);
					return global::Java.Lang.Object.GetObject<global::Com.Solretec.Core.Shard.ShardModel.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					// Keeps value alive across the call and frees only the key reference created
					// above.
					global::System.GC.KeepAlive (value);
					JNIEnv.DeleteLocalRef (native_key);
				}
			}

			/// <summary>
			/// Cached delegate for the ttl callback.
			/// </summary>
			static Delegate? cb_ttl_Ljava_lang_Long_;
#pragma warning disable 0169
			static Delegate GetTtl_Ljava_lang_Long_Handler ()
			{
				if (cb_ttl_Ljava_lang_Long_ == null)
					cb_ttl_Ljava_lang_Long_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Ttl_Ljava_lang_Long_);
				return cb_ttl_Ljava_lang_Long_;
			}

			/// <summary>
			/// Java passes a boxed java.lang.Long, so the argument is an object reference,
			/// converted here into the nullable managed Long wrapper.
			/// </summary>
			static IntPtr n_Ttl_Ljava_lang_Long_ (nint jnienv, nint native__this, nint native_ttl)
			{
				global::Com.Solretec.Core.Shard.ShardModel.Builder __this = global::Java.Lang.Object.GetObject<global::Com.Solretec.Core.Shard.ShardModel.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Java.Lang.Long? ttl = global::Java.Lang.Object.GetObject<global::Java.Lang.Long> (native_ttl, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.Ttl (ttl));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.core.shard']/class[@name='ShardModel.Builder']/method[@name='ttl' and count(parameter)=1 and parameter[1][@type='java.lang.Long']]"
			[Register ("ttl", "(Ljava/lang/Long;)Lcom/solretec/core/shard/ShardModel$Builder;", "GetTtl_Ljava_lang_Long_Handler")]
			public virtual unsafe global::Com.Solretec.Core.Shard.ShardModel.Builder Ttl (global::Java.Lang.Long? ttl)
			{
				// The Long is passed by its existing handle, and a null ttl is sent as a zero
				// handle. No local reference is created, so the finally block only keeps ttl
				// alive.
				try {
					JniArgumentValue* __jnienv = stackalloc JniArgumentValue [1];
					__jnienv [0] = new JniArgumentValue ((ttl == null) ? IntPtr.Zero : ((global::Java.Lang.Object) ttl).Handle);
					const string __id = "ttl.(Ljava/lang/Long;)Lcom/solretec/core/shard/ShardModel$Builder;";
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __jnienv);
					return global::Java.Lang.Object.GetObject<global::Com.Solretec.Core.Shard.ShardModel.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					global::System.GC.KeepAlive (ttl);
				}
			}

			/// <summary>
			/// Cached delegate for the type callback.
			/// </summary>
			static Delegate? cb_type_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetType_Ljava_lang_String_Handler ()
			{
				if (cb_type_Ljava_lang_String_ == null)
					cb_type_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Type_Ljava_lang_String_);
				return cb_type_Ljava_lang_String_;
			}

			/// <summary>
			/// Converts the Java string argument to a managed string without taking ownership, then
			/// calls the virtual Type.
			/// </summary>
			static IntPtr n_Type_Ljava_lang_String_ (nint jnienv, nint native__this, nint native_type)
			{
				global::Com.Solretec.Core.Shard.ShardModel.Builder __this = global::Java.Lang.Object.GetObject<global::Com.Solretec.Core.Shard.ShardModel.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string? type = JNIEnv.GetString (native_type, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle (__this.Type (type));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.core.shard']/class[@name='ShardModel.Builder']/method[@name='type' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("type", "(Ljava/lang/String;)Lcom/solretec/core/shard/ShardModel$Builder;", "GetType_Ljava_lang_String_Handler")]
			public virtual unsafe global::Com.Solretec.Core.Shard.ShardModel.Builder Type (string type)
			{
				// Creates a Java string for the argument, which is released in finally after the
				// call returns.
				IntPtr native_type = JNIEnv.NewString (type);
				try {
					JniArgumentValue* __jnienv = stackalloc JniArgumentValue [1];
					__jnienv [0] = new JniArgumentValue (native_type);
					const string __id = "type.(Ljava/lang/String;)Lcom/solretec/core/shard/ShardModel$Builder;";
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __jnienv);
					// Wraps the Builder Java returns so calls can be chained, taking over its
					// local reference.
					return global::Java.Lang.Object.GetObject<global::Com.Solretec.Core.Shard.ShardModel.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					JNIEnv.DeleteLocalRef (native_type);
				}
			}
		}
	}
}
