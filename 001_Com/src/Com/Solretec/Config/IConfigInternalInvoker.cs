/*
 * Wraps a Java object that implements the ConfigInternal type so that managed code can call it,
 * and exposes static callbacks that let Java code call a managed implementation of
 * IConfigInternal. Calls from C# go through JNI method IDs, which are looked up on first use
 * against the wrapped object's runtime class and then cached in per-instance id_ fields. Calls
 * from Java enter through the static n_ methods, which find the managed peer, call its member and
 * convert the result back into a JNI value. The Get...Handler methods wrap those callbacks in
 * delegates once and keep them in static cb_ fields that every instance shares. The constructor
 * must succeed first, because it validates the handle and creates the class reference that every
 * lookup needs.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Solretec.Config {
    [global::Android.Runtime.Register ("com/solretec/config/ConfigInternal", DoNotGenerateAcw=true)]
    internal class IConfigInternalInvoker : global::Java.Lang.Object, IConfigInternal {
        /// <summary>
        /// Global reference to the wrapped object's concrete runtime class, not to the interface.
        /// Every GetMethodID call resolves against it, it is created in the constructor, and
        /// Dispose releases it.
        /// </summary>
        IntPtr class_ref;

        /// <summary>
        /// Callback delegates are static and built at most once per handler by the Get...Handler
        /// methods, while the id_ method IDs are per instance because they are resolved against
        /// that instance's class_ref.
        /// </summary>
        static Delegate cb_getApplicationCode;
        IntPtr id_getApplicationCode;

        static Delegate cb_getContactFieldId;
        IntPtr id_getContactFieldId;

        static Delegate cb_getHardwareId;
        IntPtr id_getHardwareId;

        static Delegate cb_isAutomaticPushSendingEnabled;
        IntPtr id_isAutomaticPushSendingEnabled;

        static Delegate cb_getLanguage;
        IntPtr id_getLanguage;

        static Delegate cb_getMerchantId;
        IntPtr id_getMerchantId;

        static Delegate cb_getSdkVersion;
        IntPtr id_getSdkVersion;

        static Delegate cb_changeMerchantId_Ljava_lang_String_;
        IntPtr id_changeMerchantId_Ljava_lang_String_;

        static Delegate cb_resetRemoteConfig;
        IntPtr id_resetRemoteConfig;

        /// <summary>
        /// Resolves the ConfigInternal interface type itself from _members; only Validate uses it,
        /// to check the incoming handle before any instance state exists.
        /// </summary>
        static IntPtr java_class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        [System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            // JNI lookups for this peer start from the object's actual class held in class_ref,
            // not from the interface type.
            get { return class_ref; }
        }

        [System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Never)]
        protected override Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Hands the handle and its ownership mode to the runtime, which returns the existing
        /// managed peer or wraps the handle as IConfigInternal.
        /// </summary>
        public static IConfigInternal GetObject (IntPtr handle, JniHandleOwnership transfer)
        {
            return global::Java.Lang.Object.GetObject<IConfigInternal> (handle, transfer);
        }

        /// <summary>
        /// Runs inside the base constructor argument, so a handle whose object does not implement
        /// the Java interface throws InvalidCastException, naming the object's real class, before
        /// any wrapper state is set up.
        /// </summary>
        static IntPtr Validate (IntPtr handle)
        {
            if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                throw new InvalidCastException ("Unable to convert instance of type '" + JNIEnv.GetClassNameFromInstance (handle) + "' to type 'com.solretec.config.ConfigInternal'.");
            return handle;
        }

        protected override void Dispose (bool disposing)
        {
            // Releases the global class reference only while it is set, and zeroing it afterwards
            // makes a second Dispose a no-op instead of deleting the same reference twice.
            if (class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef (class_ref);
            class_ref = IntPtr.Zero;
            base.Dispose (disposing);
        }

        public IConfigInternalInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
        {
            // GetObjectClass returns a local reference that is valid only in the current JNI
            // frame, so it is promoted to a global reference that lives as long as this wrapper,
            // and the local one is freed at once.
            IntPtr local_ref = JNIEnv.GetObjectClass (base.Handle);
            class_ref = JNIEnv.NewGlobalRef (local_ref);
            JNIEnv.DeleteLocalRef (local_ref);
        }

        /// <summary>
        /// Creates the Java-to-managed delegate on the first request and returns the cached one
        /// after that. Nothing locks it, so two threads racing here may each build a delegate, and
        /// the last one written is kept.
        /// </summary>
        static Delegate GetGetApplicationCodeHandler ()
        {
            if (cb_getApplicationCode == null)
                cb_getApplicationCode = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetApplicationCode));
            return cb_getApplicationCode;
        }

        /// <summary>
        /// Java calls this with its environment pointer and the object reference. DoNotTransfer
        /// leaves that reference owned by the caller, and the managed string is returned as a new
        /// Java string reference.
        /// </summary>
        static IntPtr n_GetApplicationCode (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<IConfigInternal> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.ApplicationCode);
        }

        public string ApplicationCode {
            get {
                // The method ID is looked up once per instance. TransferLocalRef lets GetString
                // free the returned local reference after copying the characters into a managed
                // string.
                if (id_getApplicationCode == IntPtr.Zero)
                    id_getApplicationCode = JNIEnv.GetMethodID (class_ref, "getApplicationCode", "()Ljava/lang/String;");
                return JNIEnv.GetString (JNIEnv.CallObjectMethod (base.Handle, id_getApplicationCode), JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate GetGetContactFieldIdHandler ()
        {
            if (cb_getContactFieldId == null)
                cb_getContactFieldId = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetContactFieldId));
            return cb_getContactFieldId;
        }

        static IntPtr n_GetContactFieldId (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<IConfigInternal> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The boxed Integer peer is turned back into a local JNI reference so Java receives an
            // object, not a primitive.
            return JNIEnv.ToLocalJniHandle (__this.ContactFieldId);
        }

        /// <summary>
        /// The Java method returns a boxed Integer rather than an int, so the result is a
        /// Java.Lang.Integer wrapper and takes ownership of the returned local reference.
        /// </summary>
        public Java.Lang.Integer ContactFieldId {
            get {
                if (id_getContactFieldId == IntPtr.Zero)
                    id_getContactFieldId = JNIEnv.GetMethodID (class_ref, "getContactFieldId", "()Ljava/lang/Integer;");
                return global::Java.Lang.Object.GetObject<Java.Lang.Integer> (JNIEnv.CallObjectMethod (base.Handle, id_getContactFieldId), JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate GetGetHardwareIdHandler ()
        {
            if (cb_getHardwareId == null)
                cb_getHardwareId = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetHardwareId));
            return cb_getHardwareId;
        }

        static IntPtr n_GetHardwareId (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<IConfigInternal> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.HardwareId);
        }

        public string HardwareId {
            get {
                if (id_getHardwareId == IntPtr.Zero)
                    id_getHardwareId = JNIEnv.GetMethodID (class_ref, "getHardwareId", "()Ljava/lang/String;");
                return JNIEnv.GetString (JNIEnv.CallObjectMethod (base.Handle, id_getHardwareId), JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate GetIsAutomaticPushSendingEnabledHandler ()
        {
            if (cb_isAutomaticPushSendingEnabled == null)
                cb_isAutomaticPushSendingEnabled = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_IsAutomaticPushSendingEnabled));
            return cb_isAutomaticPushSendingEnabled;
        }

        /// <summary>
        /// Returns a bool directly, matching the _JniMarshal_PP_Z delegate, so no JNI reference is
        /// created for the result.
        /// </summary>
        static bool n_IsAutomaticPushSendingEnabled (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<IConfigInternal> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.IsAutomaticPushSendingEnabled;
        }

        public bool IsAutomaticPushSendingEnabled {
            get {
                if (id_isAutomaticPushSendingEnabled == IntPtr.Zero)
                    id_isAutomaticPushSendingEnabled = JNIEnv.GetMethodID (class_ref, "isAutomaticPushSendingEnabled", "()Z");
                // A primitive boolean result involves no object reference, so unlike the string
                // getters there is nothing to release.
                return JNIEnv.CallBooleanMethod (base.Handle, id_isAutomaticPushSendingEnabled);
            }
        }

        static Delegate GetGetLanguageHandler ()
        {
            if (cb_getLanguage == null)
                cb_getLanguage = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetLanguage));
            return cb_getLanguage;
        }

        static IntPtr n_GetLanguage (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<IConfigInternal> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.Language);
        }

        public string Language {
            get {
                if (id_getLanguage == IntPtr.Zero)
                    id_getLanguage = JNIEnv.GetMethodID (class_ref, "getLanguage", "()Ljava/lang/String;");
                return JNIEnv.GetString (JNIEnv.CallObjectMethod (base.Handle, id_getLanguage), JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate GetGetMerchantIdHandler ()
        {
            if (cb_getMerchantId == null)
                cb_getMerchantId = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetMerchantId));
            return cb_getMerchantId;
        }

        static IntPtr n_GetMerchantId (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<IConfigInternal> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.MerchantId);
        }

        public string MerchantId {
            get {
                if (id_getMerchantId == IntPtr.Zero)
                    id_getMerchantId = JNIEnv.GetMethodID (class_ref, "getMerchantId", "()Ljava/lang/String;");
                return JNIEnv.GetString (JNIEnv.CallObjectMethod (base.Handle, id_getMerchantId), JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate GetGetSdkVersionHandler ()
        {
            if (cb_getSdkVersion == null)
                cb_getSdkVersion = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetSdkVersion));
            return cb_getSdkVersion;
        }

        static IntPtr n_GetSdkVersion (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<IConfigInternal> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.SdkVersion);
        }

        public string SdkVersion {
            get {
                if (id_getSdkVersion == IntPtr.Zero)
                    id_getSdkVersion = JNIEnv.GetMethodID (class_ref, "getSdkVersion", "()Ljava/lang/String;");
                return JNIEnv.GetString (JNIEnv.CallObjectMethod (base.Handle, id_getSdkVersion), JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate GetChangeMerchantId_Ljava_lang_String_Handler ()
        {
            if (cb_changeMerchantId_Ljava_lang_String_ == null)
                cb_changeMerchantId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_ChangeMerchantId_Ljava_lang_String_));
            return cb_changeMerchantId_Ljava_lang_String_;
        }

        /// <summary>
        /// The incoming string reference still belongs to the Java caller, so it is read with
        /// DoNotTransfer and not deleted here.
        /// </summary>
        static void n_ChangeMerchantId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_merchantId)
        {
            var __this = global::Java.Lang.Object.GetObject<IConfigInternal> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var merchantId = JNIEnv.GetString (native_merchantId, JniHandleOwnership.DoNotTransfer);
            __this.ChangeMerchantId (merchantId);
        }

        /// <summary>
        /// Builds a Java string from the argument, passes it as the single JValue in a
        /// stack-allocated argument array, and deletes that local reference after the call so
        /// repeated calls do not use up the local reference table.
        /// </summary>
        public unsafe void ChangeMerchantId (string merchantId)
        {
            if (id_changeMerchantId_Ljava_lang_String_ == IntPtr.Zero)
                id_changeMerchantId_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "changeMerchantId", "(Ljava/lang/String;)V");
            IntPtr native_merchantId = JNIEnv.NewString (merchantId);
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (native_merchantId);
            JNIEnv.CallVoidMethod (base.Handle, id_changeMerchantId_Ljava_lang_String_, __args);
            JNIEnv.DeleteLocalRef (native_merchantId);
        }

        static Delegate GetResetRemoteConfigHandler ()
        {
            if (cb_resetRemoteConfig == null)
                cb_resetRemoteConfig = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_V (n_ResetRemoteConfig));
            return cb_resetRemoteConfig;
        }

        /// <summary>
        /// Java-to-managed entry for the reset call: it finds the managed peer and forwards the
        /// call to it, with no arguments or result to convert.
        /// </summary>
        static void n_ResetRemoteConfig (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<IConfigInternal> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.ResetRemoteConfig ();
        }

        /// <summary>
        /// A void, no-argument call, so only the cached method ID and the object handle are needed.
        /// </summary>
        public void ResetRemoteConfig ()
        {
            if (id_resetRemoteConfig == IntPtr.Zero)
                id_resetRemoteConfig = JNIEnv.GetMethodID (class_ref, "resetRemoteConfig", "()V");
            JNIEnv.CallVoidMethod (base.Handle, id_resetRemoteConfig);
        }

        /// <summary>
        /// Peer metadata keyed on the Java interface name. The static initializer has run by the
        /// time java_class_ref reads it in Validate.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/solretec/config/ConfigInternal", typeof (IConfigInternalInvoker));
    }
}
