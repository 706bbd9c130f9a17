/*
 * Presents a Java ConfigApi object to .NET code and lets a .NET implementation be called from
 * Java. Calls from .NET go through the instance accessors and methods. On first use, each one
 * looks up a JNI method ID on the class held in class_ref, caches it in a per-instance field, and
 * invokes it on Handle. Calls from Java come through the static n_ methods, which the
 * Get...Handler methods wrap in delegates cached in static fields. Each n_ method resolves the
 * .NET peer for the incoming handle and forwards to its property or method. The constructor must
 * run first, since every method ID lookup reads class_ref.
 */
using System;
using System.Diagnostics;
using System.ComponentModel;
using Android.Runtime;
using Java.Interop;

namespace Com.Solretec.Config {
	[global::Android.Runtime.Register ("com/solretec/config/ConfigApi", DoNotGenerateAcw=true)]
	internal partial class IConfigApiInvoker : global::Java.Lang.Object, global::Com.Solretec.Config.IConfigApi {
		/// <summary>
		/// Shared by all instances; it names the Java interface and yields java_class_ref, which
		/// Validate checks against.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/solretec/config/ConfigApi", typeof (IConfigApiInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the wrapped object's runtime class, set in the constructor and
		/// cleared in Dispose; every GetMethodID call below resolves against it.
		/// </summary>
		IntPtr class_ref;

		public static global::Com.Solretec.Config.IConfigApi GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Solretec.Config.IConfigApi> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// The check uses the interface class rather than a concrete class, so any Java object
			// implementing ConfigApi passes.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException ("Unable to convert instance of type '" + JNIEnv.GetClassNameFromInstance (handle) + "' to type 'com.solretec.config.ConfigApi'.");
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			// Reset so a repeated Dispose skips the DeleteGlobalRef.
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IConfigApiInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			// The local class reference is freed right away; class_ref keeps the global one for
			// the wrapper's lifetime.
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_getApplicationCode;
		static Delegate GetGetApplicationCodeHandler ()
		{
			// Built on first request and stored in the static field, so later requests get the
			// same delegate; the same pattern repeats for every Java method below.
			if (cb_getApplicationCode == null)
				cb_getApplicationCode = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetApplicationCode));
			return cb_getApplicationCode;
		}

		static IntPtr n_GetApplicationCode (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the incoming handle belongs to the Java caller, so the lookup
			// must not take ownership of it.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solretec.Config.IConfigApi> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The .NET string is turned into a new Java string handle, which is what the Java
			// caller receives as the return value.
			return JNIEnv.NewString (__this.ApplicationCode);
		}

		IntPtr id_getApplicationCode;
public unsafe string ApplicationCode {
			get {
				// Method IDs are cached per instance and resolved against the object's own class,
				// so the first read on each wrapper costs one GetMethodID call.
				if (id_getApplicationCode == IntPtr.Zero)
					id_getApplicationCode = JNIEnv.GetMethodID (class_ref, "getApplicationCode", "()Ljava/lang/String;");
				// TransferLocalRef hands the local reference returned by the Java call to
				// GetString, which becomes responsible for releasing it.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getApplicationCode), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getContactFieldId;
		static Delegate GetGetContactFieldIdHandler ()
		{
			if (cb_getContactFieldId == null)
				cb_getContactFieldId = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetContactFieldId));
			return cb_getContactFieldId;
		}

		static IntPtr n_GetContactFieldId (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solretec.Config.IConfigApi> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Integer return type is an object, so it goes back as a local JNI handle rather
			// than as a primitive as in the boolean handler.
			return JNIEnv.ToLocalJniHandle (__this.ContactFieldId);
		}

		IntPtr id_getContactFieldId;
public unsafe global::Java.Lang.Integer ContactFieldId {
			get {
				if (id_getContactFieldId == IntPtr.Zero)
					id_getContactFieldId = JNIEnv.GetMethodID (class_ref, "getContactFieldId", "()Ljava/lang/Integer;");
				// Unlike the string getters, the result is wrapped as a Java.Lang.Integer peer
				// through GetObject; TransferLocalRef passes the call's local reference into that
				// wrapper.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (JNIEnv.CallObjectMethod  (Handle, id_getContactFieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getHardwareId;
		static Delegate GetGetHardwareIdHandler ()
		{
			if (cb_getHardwareId == null)
				cb_getHardwareId = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetHardwareId));
			return cb_getHardwareId;
		}

		static IntPtr n_GetHardwareId (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solretec.Config.IConfigApi> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.HardwareId);
		}

		IntPtr id_getHardwareId;
public unsafe string HardwareId {
			get {
				if (id_getHardwareId == IntPtr.Zero)
					id_getHardwareId = JNIEnv.GetMethodID (class_ref, "getHardwareId", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getHardwareId), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_isAutomaticPushSendingEnabled;
		static Delegate GetIsAutomaticPushSendingEnabledHandler ()
		{
			if (cb_isAutomaticPushSendingEnabled == null)
				cb_isAutomaticPushSendingEnabled = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_IsAutomaticPushSendingEnabled));
			return cb_isAutomaticPushSendingEnabled;
		}

		/// <summary>
		/// The "()Z" signature maps to a plain bool, so this handler returns the value directly
		/// without creating any JNI handle.
		/// </summary>
		static bool n_IsAutomaticPushSendingEnabled (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solretec.Config.IConfigApi> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsAutomaticPushSendingEnabled;
		}

		IntPtr id_isAutomaticPushSendingEnabled;
public unsafe bool IsAutomaticPushSendingEnabled {
			get {
				if (id_isAutomaticPushSendingEnabled == IntPtr.Zero)
					id_isAutomaticPushSendingEnabled = JNIEnv.GetMethodID (class_ref, "isAutomaticPushSendingEnabled", "()Z");
				// CallBooleanMethod returns the primitive directly; no reference is produced, so
				// nothing needs releasing here.
				return JNIEnv.CallBooleanMethod (Handle, id_isAutomaticPushSendingEnabled);
			}
		}

		static Delegate cb_getLanguageCode;
		static Delegate GetGetLanguageCodeHandler ()
		{
			if (cb_getLanguageCode == null)
				cb_getLanguageCode = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetLanguageCode));
			return cb_getLanguageCode;
		}

		static IntPtr n_GetLanguageCode (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solretec.Config.IConfigApi> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.LanguageCode);
		}

		IntPtr id_getLanguageCode;
public unsafe string LanguageCode {
			get {
				if (id_getLanguageCode == IntPtr.Zero)
					id_getLanguageCode = JNIEnv.GetMethodID (class_ref, "getLanguageCode", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getLanguageCode), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getMerchantId;
		static Delegate GetGetMerchantIdHandler ()
		{
			if (cb_getMerchantId == null)
				cb_getMerchantId = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetMerchantId));
			return cb_getMerchantId;
		}

		static IntPtr n_GetMerchantId (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solretec.Config.IConfigApi> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.MerchantId);
		}

		IntPtr id_getMerchantId;
public unsafe string MerchantId {
			get {
				if (id_getMerchantId == IntPtr.Zero)
					id_getMerchantId = JNIEnv.GetMethodID (class_ref, "getMerchantId", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getMerchantId), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getSdkVersion;
		static Delegate GetGetSdkVersionHandler ()
		{
			if (cb_getSdkVersion == null)
				cb_getSdkVersion = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetSdkVersion));
			return cb_getSdkVersion;
		}

		static IntPtr n_GetSdkVersion (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solretec.Config.IConfigApi> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.SdkVersion);
		}

		IntPtr id_getSdkVersion;
public unsafe string SdkVersion {
			get {
				if (id_getSdkVersion == IntPtr.Zero)
					id_getSdkVersion = JNIEnv.GetMethodID (class_ref, "getSdkVersion", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getSdkVersion), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_changeApplicationCode_Ljava_lang_String_;
		static Delegate GetChangeApplicationCode_Ljava_lang_String_Handler ()
		{
			if (cb_changeApplicationCode_Ljava_lang_String_ == null)
				cb_changeApplicationCode_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_ChangeApplicationCode_Ljava_lang_String_));
			return cb_changeApplicationCode_Ljava_lang_String_;
		}

		static void n_ChangeApplicationCode_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_applicationCode)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solretec.Config.IConfigApi> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The argument string is copied with DoNotTransfer because the Java caller owns
			// native_applicationCode; this handler frees nothing.
			var applicationCode = JNIEnv.GetString (native_applicationCode, JniHandleOwnership.DoNotTransfer);
			__this.ChangeApplicationCode (applicationCode);
		}

		IntPtr id_changeApplicationCode_Ljava_lang_String_;
public unsafe void ChangeApplicationCode (string applicationCode)
		{
			if (id_changeApplicationCode_Ljava_lang_String_ == IntPtr.Zero)
				id_changeApplicationCode_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "changeApplicationCode", "(Ljava/lang/String;)V");
			// A new Java string is created for the call; it is a local reference this method owns,
			// which is why it is deleted after the call returns.
			IntPtr native_applicationCode = JNIEnv.NewString (applicationCode);
			// One JValue slot on the stack matches the single String parameter in the
			// "(Ljava/lang/String;)V" signature.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_applicationCode);
			JNIEnv.CallVoidMethod  (Handle, id_changeApplicationCode_Ljava_lang_String_, __args);
			// Deleting after CallVoidMethod, not before, keeps the argument alive while the Java
			// method runs and frees the reference this method created.
			JNIEnv.DeleteLocalRef (native_applicationCode);
		}

		static Delegate cb_changeMerchantId_Ljava_lang_String_;
		static Delegate GetChangeMerchantId_Ljava_lang_String_Handler ()
		{
			if (cb_changeMerchantId_Ljava_lang_String_ == null)
				cb_changeMerchantId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_ChangeMerchantId_Ljava_lang_String_));
			return cb_changeMerchantId_Ljava_lang_String_;
		}

		static void n_ChangeMerchantId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_merchantId)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solretec.Config.IConfigApi> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var merchantId = JNIEnv.GetString (native_merchantId, JniHandleOwnership.DoNotTransfer);
			// Same forwarding as the application code handler: copy the Java string without taking
			// ownership, then call the .NET implementation.
			__this.ChangeMerchantId (merchantId);
		}

		IntPtr id_changeMerchantId_Ljava_lang_String_;
public unsafe void ChangeMerchantId (string merchantId)
		{
			if (id_changeMerchantId_Ljava_lang_String_ == IntPtr.Zero)
				id_changeMerchantId_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "changeMerchantId", "(Ljava/lang/String;)V");
			// Mirrors ChangeApplicationCode: create a local Java string, pass it in a one-slot
			// argument array, and delete it once the Java method returns.
			IntPtr native_merchantId = JNIEnv.NewString (merchantId);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_merchantId);
			JNIEnv.CallVoidMethod  (Handle, id_changeMerchantId_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_merchantId);
		}
	}
}
