/*
 * Exposes Java classes from an Android library to C# through JNI peer wrappers, alongside a
 * compile-time-only platform attribute and an empty type-registration hook. Each wrapper keeps one
 * static JniPeerMembers built from its Java class name. Every call into Java looks up a member
 * through it by a "name.signature" key and turns the returned local reference into a managed
 * object or string that takes ownership. DefaultConfigInternal also works in the other direction:
 * for each virtual member, a lazily cached delegate lets Java reach a managed override through a
 * static n_ method. Strings created for Java are freed in finally blocks, and object arguments are
 * kept alive until the call returns.
 */
using System;

namespace System.Runtime.Versioning
{
	/// <summary>
	/// Conditional("NEVER") makes the compiler drop every use of this attribute unless a NEVER
	/// symbol is defined, so marking code with it leaves no metadata in the assembly.
	/// </summary>
	[global::System.Diagnostics.Conditional ("NEVER")]
	[global::System.AttributeUsage (global::System.AttributeTargets.Assembly|global::System.AttributeTargets.Class|global::System.AttributeTargets.Constructor|global::System.AttributeTargets.Event|global::System.AttributeTargets.Method|global::System.AttributeTargets.Module|global::System.AttributeTargets.Property|global::System.AttributeTargets.Struct, AllowMultiple=true, Inherited=false)]
	sealed class SupportedOSPlatformAttribute : global::System.Attribute
	{
		/// <summary>
		/// The platform name is accepted only so that attribute usages compile; nothing stores it.
		/// </summary>
		public SupportedOSPlatformAttribute (string platformName) { }
	}
}

namespace Java.Interop
{
	/// <summary>
	/// Gives the runtime a place to register Java package names and their lookup converters with
	/// TypeManager.
	/// </summary>
	class __TypeRegistrations {
		
		/// <summary>
		/// Both arrays are empty, so the call registers no packages and no converters; the two
		/// arrays are meant to line up index by index.
		/// </summary>
		public static void RegisterPackages ()
		{
			global::Java.Interop.TypeManager.RegisterPackages (
					new string[]{
					},
					new global::System.Converter<string, global::System.Type> [] {
					}
			);
		}
		/// <summary>
		/// Resolves a Java type name to a managed Type using a flat mapping table; returns null
		/// when the table has no entry for it.
		/// </summary>
		static global::System.Type? Lookup (string[] mappings, string javaType)
		{
			// When this returns a name, it is an assembly-qualified managed type name that
			// Type.GetType can load.
			var e = global::Java.Interop.TypeManager.LookupTypeMapping (mappings, javaType);
			if (e is null) {
				return null;
			}
			// Type.GetType returns null when the named type can't be loaded, so null can come from
			// either step.
			return global::System.Type.GetType (e);
		}
	}
}

namespace Com.Solretec
{
	/// <summary>
	/// DoNotGenerateAcw=true means no Java callable wrapper is produced for this type; the existing
	/// Java class is used as is, and the C# class only wraps handles to it.
	/// </summary>
	[global::Android.Runtime.Register ("com/solretec/SolretecRequestModelFactory", DoNotGenerateAcw=true)]
	public class SolretecRequestModelFactory : global::Java.Lang.Object
	{
		/// <summary>
		/// Raw JNI class handle, read from the shared _members, for use by other code in the
		/// assembly that needs the jclass directly.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the Java.Lang.Object base which Java class and
		/// managed type this wrapper declares. Virtual calls compare the instance's real type
		/// against them to choose between a virtual and a non-virtual JNI call.
		/// </summary>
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
		/// The only constructor wraps an existing Java reference; transfer decides whether the
		/// wrapper takes over that reference or leaves it with the caller.
		/// </summary>
		protected SolretecRequestModelFactory (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Created once per type. The Java class name must match the Register attribute exactly, or
		/// member lookups fail at first use.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/solretec/SolretecRequestModelFactory", typeof (SolretecRequestModelFactory));
	}
}

namespace Com.Solretec.Config
{
	/// <summary>
	/// Wraps a Java enum. Each static property reads the Java enum constant of the same name rather
	/// than holding a managed copy.
	/// </summary>
	[global::Android.Runtime.Register ("com/solretec/config/ConfigStorageKeys", DoNotGenerateAcw=true)]
	public sealed class ConfigStorageKeys : global::Java.Lang.Enum
	{
		/// <summary>
		/// Register links this property to the Java static field of the same name so the runtime
		/// can map between them.
		/// </summary>
		[global::Android.Runtime.Register ("ANDROID_DISABLE_AUTOMATIC_PUSH_TOKEN_SENDING")]
		public static global::Com.Solretec.Config.ConfigStorageKeys AndroidDisableAutomaticPushTokenSending {
			get  {
				// The lookup key is field name, a dot, then the JNI type descriptor.
				// TransferLocalRef hands the local reference to the returned wrapper. Each read
				// goes back to JNI, and GetObject may reuse an existing wrapper for the same Java
				// object.
				return global::Java.Lang.Object.GetObject<global::Com.Solretec.Config.ConfigStorageKeys> (_members.StaticFields.GetObjectValue ("ANDROID_DISABLE_AUTOMATIC_PUSH_TOKEN_SENDING.Lcom/solretec/config/ConfigStorageKeys;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("ANDROID_SHARED_PACKAGE_NAMES")]
		public static global::Com.Solretec.Config.ConfigStorageKeys AndroidSharedPackageNames {
			get  {
				return global::Java.Lang.Object.GetObject<global::Com.Solretec.Config.ConfigStorageKeys> (_members.StaticFields.GetObjectValue ("ANDROID_SHARED_PACKAGE_NAMES.Lcom/solretec/config/ConfigStorageKeys;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("ANDROID_SHARED_SECRET")]
		public static global::Com.Solretec.Config.ConfigStorageKeys AndroidSharedSecret {
			get  {
				return global::Java.Lang.Object.GetObject<global::Com.Solretec.Config.ConfigStorageKeys> (_members.StaticFields.GetObjectValue ("ANDROID_SHARED_SECRET.Lcom/solretec/config/ConfigStorageKeys;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("ANDROID_VERBOSE_CONSOLE_LOGGING_ENABLED")]
		public static global::Com.Solretec.Config.ConfigStorageKeys AndroidVerboseConsoleLoggingEnabled {
			get  {
				return global::Java.Lang.Object.GetObject<global::Com.Solretec.Config.ConfigStorageKeys> (_members.StaticFields.GetObjectValue ("ANDROID_VERBOSE_CONSOLE_LOGGING_ENABLED.Lcom/solretec/config/ConfigStorageKeys;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("MOBILE_ENGAGE_APPLICATION_CODE")]
		public static global::Com.Solretec.Config.ConfigStorageKeys MobileEngageApplicationCode {
			get  {
				return global::Java.Lang.Object.GetObject<global::Com.Solretec.Config.ConfigStorageKeys> (_members.StaticFields.GetObjectValue ("MOBILE_ENGAGE_APPLICATION_CODE.Lcom/solretec/config/ConfigStorageKeys;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PREDICT_MERCHANT_ID")]
		public static global::Com.Solretec.Config.ConfigStorageKeys PredictMerchantId {
			get  {
				return global::Java.Lang.Object.GetObject<global::Com.Solretec.Config.ConfigStorageKeys> (_members.StaticFields.GetObjectValue ("PREDICT_MERCHANT_ID.Lcom/solretec/config/ConfigStorageKeys;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Same class-handle accessor as on the other wrappers, backed by this enum's own _members.
		/// </summary>
		internal static IntPtr class_ref {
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
		/// Internal, so code outside the assembly can't construct instances; obtain them from the
		/// static properties, ValueOf or Values.
		/// </summary>
		internal ConfigStorageKeys (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Calls the Java enum's static valueOf, which matches the exact constant name, for example
		/// "PREDICT_MERCHANT_ID" gives PredictMerchantId. Java's valueOf throws for an unknown
		/// name.
		/// </summary>
		[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/solretec/config/ConfigStorageKeys;", "")]
		public static unsafe global::Com.Solretec.Config.ConfigStorageKeys ValueOf (string? value)
		{
			// NewString creates a JNI local reference that this method owns and must release.
			var native_value = global::Android.Runtime.JNIEnv.NewString (value);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_value);
				// Static call keyed by "valueOf" plus its JNI signature; the single argument is
				// read from the stack-allocated buffer.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/solretec/config/ConfigStorageKeys;", __args);
				// The result reference is handed to the wrapper, so it is not deleted here.
				return global::Java.Lang.Object.GetObject<global::Com.Solretec.Config.ConfigStorageKeys> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs even when Java throws, so the string reference is freed on both the success
				// and failure paths.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Returns every constant in the order the Java enum declares them, as a new managed array
		/// on each call.
		/// </summary>
		[global::Android.Runtime.Register ("values", "()[Lcom/solretec/config/ConfigStorageKeys;", "")]
		public static unsafe global::Com.Solretec.Config.ConfigStorageKeys[] Values ()
		{
			// values() takes no arguments, so null is passed. GetArray wraps each Java element and
			// takes ownership of the array's local reference through TransferLocalRef.
			return (global::Com.Solretec.Config.ConfigStorageKeys[]) global::Android.Runtime.JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/solretec/config/ConfigStorageKeys;", null).Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (global::Com.Solretec.Config.ConfigStorageKeys));
		}

		/// <summary>
		/// Keyed to the Java enum class; shared by the properties, ValueOf and Values.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/solretec/config/ConfigStorageKeys", typeof (ConfigStorageKeys));
	}

	/// <summary>
	/// Wrapper for the Java configuration class, usable as an IConfigInternal. Each member has two
	/// paths: the managed getter or method calls into Java, while the matching n_ method and
	/// handler let Java call a managed subclass's override.
	/// </summary>
	[global::Android.Runtime.Register ("com/solretec/config/DefaultConfigInternal", DoNotGenerateAcw=true)]
	public class DefaultConfigInternal : global::Java.Lang.Object, global::Com.Solretec.Config.IConfigInternal
	{
		internal static IntPtr class_ref {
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

		protected DefaultConfigInternal (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Holds the delegate once built, so later handler requests reuse the same instance.
		/// </summary>
		static global::System.Delegate? cb_getApplicationCode;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on ApplicationCode; the runtime calls it by that name
		/// when a managed subclass overrides the getter. Warning 0169 is silenced because no code
		/// refers to it directly. The same pattern repeats for each member below.
		/// </summary>
		static global::System.Delegate GetGetApplicationCodeHandler ()
		{
			if (cb_getApplicationCode is null)
				cb_getApplicationCode = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetApplicationCode);
			return cb_getApplicationCode;
		}

		/// <summary>
		/// Entry point that Java calls. It finds the managed peer for the Java this-handle, reads
		/// the virtual property so an override runs, and returns the value as a new Java string.
		/// </summary>
		static IntPtr n_GetApplicationCode (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because native__this belongs to the Java caller; taking ownership
			// would delete a reference the caller still uses.
			return global::Android.Runtime.JNIEnv.NewString (global::Java.Lang.Object.GetObject<Com.Solretec.Config.DefaultConfigInternal> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!.ApplicationCode);
		}
#pragma warning restore 0169

		/// <summary>
		/// Nullable: a null Java result comes back as null.
		/// </summary>
		public virtual unsafe string? ApplicationCode {
			[global::Android.Runtime.Register ("getApplicationCode", "()Ljava/lang/String;", "GetGetApplicationCodeHandler")]
			get {
				const string __id = "getApplicationCode.()Ljava/lang/String;";
				// InvokeVirtualObjectMethod uses the threshold members to decide whether to
				// dispatch virtually, so the Java method of a Java subclass still runs.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Converts the returned jstring to a managed string and frees the local reference
				// through TransferLocalRef.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		static global::System.Delegate? cb_getContactFieldId;
#pragma warning disable 0169
		static global::System.Delegate GetGetContactFieldIdHandler ()
		{
			if (cb_getContactFieldId is null)
				cb_getContactFieldId = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetContactFieldId);
			return cb_getContactFieldId;
		}

		static IntPtr n_GetContactFieldId (IntPtr jnienv, IntPtr native__this)
		{
			// The value is a Java object, not a string, so a local handle to it is returned
			// instead of a new jstring.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<Com.Solretec.Config.DefaultConfigInternal> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!.ContactFieldId);
		}
#pragma warning restore 0169

		/// <summary>
		/// A boxed Java Integer, so the Java side can return null for "no value"; converting it to
		/// int would lose that.
		/// </summary>
		public virtual unsafe global::Java.Lang.Integer? ContactFieldId {
			[global::Android.Runtime.Register ("getContactFieldId", "()Ljava/lang/Integer;", "GetGetContactFieldIdHandler")]
			get {
				const string __id = "getContactFieldId.()Ljava/lang/Integer;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The wrapper takes the local reference; a null handle yields null.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		static global::System.Delegate? cb_getHardwareId;
#pragma warning disable 0169
		static global::System.Delegate GetGetHardwareIdHandler ()
		{
			if (cb_getHardwareId is null)
				cb_getHardwareId = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetHardwareId);
			return cb_getHardwareId;
		}

		static IntPtr n_GetHardwareId (IntPtr jnienv, IntPtr native__this)
		{
			return global::Android.Runtime.JNIEnv.NewString (global::Java.Lang.Object.GetObject<Com.Solretec.Config.DefaultConfigInternal> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!.HardwareId);
		}
#pragma warning restore 0169

		/// <summary>
		/// Declared non-nullable, although the conversion itself returns whatever Java gives, null
		/// included.
		/// </summary>
		public virtual unsafe string HardwareId {
			[global::Android.Runtime.Register ("getHardwareId", "()Ljava/lang/String;", "GetGetHardwareIdHandler")]
			get {
				const string __id = "getHardwareId.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		static global::System.Delegate? cb_isAutomaticPushSendingEnabled;
#pragma warning disable 0169
		static global::System.Delegate GetIsAutomaticPushSendingEnabledHandler ()
		{
			if (cb_isAutomaticPushSendingEnabled is null)
				cb_isAutomaticPushSendingEnabled = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsAutomaticPushSendingEnabled);
			return cb_isAutomaticPushSendingEnabled;
		}

		/// <summary>
		/// Booleans cross JNI as plain values, so there is no handle to create or free.
		/// </summary>
		static bool n_IsAutomaticPushSendingEnabled (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<Com.Solretec.Config.DefaultConfigInternal> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!.IsAutomaticPushSendingEnabled;
		}
#pragma warning restore 0169

		/// <summary>
		/// Primitive return, so no result reference needs to be converted or released.
		/// </summary>
		public virtual unsafe bool IsAutomaticPushSendingEnabled {
			[global::Android.Runtime.Register ("isAutomaticPushSendingEnabled", "()Z", "GetIsAutomaticPushSendingEnabledHandler")]
			get {
				const string __id = "isAutomaticPushSendingEnabled.()Z";
				// Boolean call with no arguments; the value is returned directly.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		static global::System.Delegate? cb_getLanguage;
#pragma warning disable 0169
		static global::System.Delegate GetGetLanguageHandler ()
		{
			if (cb_getLanguage is null)
				cb_getLanguage = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLanguage);
			return cb_getLanguage;
		}

		static IntPtr n_GetLanguage (IntPtr jnienv, IntPtr native__this)
		{
			return global::Android.Runtime.JNIEnv.NewString (global::Java.Lang.Object.GetObject<Com.Solretec.Config.DefaultConfigInternal> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!.Language);
		}
#pragma warning restore 0169

		public virtual unsafe string Language {
			[global::Android.Runtime.Register ("getLanguage", "()Ljava/lang/String;", "GetGetLanguageHandler")]
			get {
				const string __id = "getLanguage.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		static global::System.Delegate? cb_getMerchantId;
#pragma warning disable 0169
		static global::System.Delegate GetGetMerchantIdHandler ()
		{
			if (cb_getMerchantId is null)
				cb_getMerchantId = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMerchantId);
			return cb_getMerchantId;
		}

		static IntPtr n_GetMerchantId (IntPtr jnienv, IntPtr native__this)
		{
			return global::Android.Runtime.JNIEnv.NewString (global::Java.Lang.Object.GetObject<Com.Solretec.Config.DefaultConfigInternal> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!.MerchantId);
		}
#pragma warning restore 0169

		/// <summary>
		/// Nullable, unlike HardwareId and Language, so callers should expect null.
		/// </summary>
		public virtual unsafe string? MerchantId {
			[global::Android.Runtime.Register ("getMerchantId", "()Ljava/lang/String;", "GetGetMerchantIdHandler")]
			get {
				const string __id = "getMerchantId.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		static global::System.Delegate? cb_getSdkVersion;
#pragma warning disable 0169
		static global::System.Delegate GetGetSdkVersionHandler ()
		{
			if (cb_getSdkVersion is null)
				cb_getSdkVersion = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSdkVersion);
			return cb_getSdkVersion;
		}

		static IntPtr n_GetSdkVersion (IntPtr jnienv, IntPtr native__this)
		{
			return global::Android.Runtime.JNIEnv.NewString (global::Java.Lang.Object.GetObject<Com.Solretec.Config.DefaultConfigInternal> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!.SdkVersion);
		}
#pragma warning restore 0169

		public virtual unsafe string SdkVersion {
			[global::Android.Runtime.Register ("getSdkVersion", "()Ljava/lang/String;", "GetGetSdkVersionHandler")]
			get {
				const string __id = "getSdkVersion.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for the one-argument ApplyRemoteConfig callback.
		/// </summary>
		static global::System.Delegate? cb_applyRemoteConfig_Lcom_solretec_config_model_RemoteConfig_;
#pragma warning disable 0169
		static global::System.Delegate GetApplyRemoteConfig_Lcom_solretec_config_model_RemoteConfig_Handler ()
		{
			if (cb_applyRemoteConfig_Lcom_solretec_config_model_RemoteConfig_ is null)
				cb_applyRemoteConfig_Lcom_solretec_config_model_RemoteConfig_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ApplyRemoteConfig_Lcom_solretec_config_model_RemoteConfig_);
			return cb_applyRemoteConfig_Lcom_solretec_config_model_RemoteConfig_;
		}

		/// <summary>
		/// Java calls this with a second handle for the RemoteConfig argument; both handles stay
		/// owned by the Java caller.
		/// </summary>
		static void n_ApplyRemoteConfig_Lcom_solretec_config_model_RemoteConfig_ (IntPtr jnienv, IntPtr native__this, IntPtr native_remoteConfig)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Solretec.Config.DefaultConfigInternal> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// The argument is wrapped without taking ownership, so the wrapper must not release
			// the Java caller's reference.
			var remoteConfig = global::Java.Lang.Object.GetObject<Com.Solretec.Config.Model.RemoteConfig> (native_remoteConfig, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.ApplyRemoteConfig (remoteConfig);
		}
#pragma warning restore 0169

		/// <summary>
		/// Passes a RemoteConfig to the Java method, or to a managed override when Java dispatches
		/// back here.
		/// </summary>
		[global::Android.Runtime.Register ("applyRemoteConfig", "(Lcom/solretec/config/model/RemoteConfig;)V", "GetApplyRemoteConfig_Lcom_solretec_config_model_RemoteConfig_Handler")]
		public virtual unsafe void ApplyRemoteConfig (global::Com.Solretec.Config.Model.RemoteConfig? remoteConfig)
		{
			const string __id = "applyRemoteConfig.(Lcom/solretec/config/model/RemoteConfig;)V";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// A null remoteConfig is sent as a zero handle, which Java sees as null.
				__args [0] = new global::Java.Interop.JniArgumentValue ((remoteConfig == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) remoteConfig).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the managed wrapper reachable until the Java call returns, so its handle
				// can't be released while Java is still reading it.
				global::System.GC.KeepAlive (remoteConfig);
			}
		}

		static global::System.Delegate? cb_changeMerchantId_Ljava_lang_String_;
#pragma warning disable 0169
		static global::System.Delegate GetChangeMerchantId_Ljava_lang_String_Handler ()
		{
			if (cb_changeMerchantId_Ljava_lang_String_ is null)
				cb_changeMerchantId_Ljava_lang_String_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ChangeMerchantId_Ljava_lang_String_);
			return cb_changeMerchantId_Ljava_lang_String_;
		}

		/// <summary>
		/// Entry point for Java's changeMerchantId(String). The argument string is copied into
		/// managed memory before the override runs.
		/// </summary>
		static void n_ChangeMerchantId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_merchantId)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Solretec.Config.DefaultConfigInternal> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// DoNotTransfer leaves the jstring owned by the Java caller; GetString only copies its
			// contents.
			var merchantId = global::Android.Runtime.JNIEnv.GetString (native_merchantId, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.ChangeMerchantId (merchantId);
		}
#pragma warning restore 0169

		/// <summary>
		/// Sends a new merchant id to Java; a null argument reaches Java as null.
		/// </summary>
		[global::Android.Runtime.Register ("changeMerchantId", "(Ljava/lang/String;)V", "GetChangeMerchantId_Ljava_lang_String_Handler")]
		public virtual unsafe void ChangeMerchantId (string? merchantId)
		{
			const string __id = "changeMerchantId.(Ljava/lang/String;)V";
			// Creates a local reference that is released in the finally block below.
			var native_merchantId = global::Android.Runtime.JNIEnv.NewString (merchantId);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_merchantId);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Freed even when the Java method throws, so repeated calls don't pile up local
				// references.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_merchantId);
			}
		}

		static global::System.Delegate? cb_resetRemoteConfig;
#pragma warning disable 0169
		static global::System.Delegate GetResetRemoteConfigHandler ()
		{
			if (cb_resetRemoteConfig is null)
				cb_resetRemoteConfig = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ResetRemoteConfig);
			return cb_resetRemoteConfig;
		}

		/// <summary>
		/// Java entry for resetRemoteConfig; it takes no arguments, so the handler only needs the
		/// peer lookup.
		/// </summary>
		static void n_ResetRemoteConfig (IntPtr jnienv, IntPtr native__this)
		{
			global::Java.Lang.Object.GetObject<Com.Solretec.Config.DefaultConfigInternal> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!.ResetRemoteConfig ();
		}
#pragma warning restore 0169

		/// <summary>
		/// No arguments and no result; any Java exception comes back out of the invoke call.
		/// </summary>
		[global::Android.Runtime.Register ("resetRemoteConfig", "()V", "GetResetRemoteConfigHandler")]
		public virtual unsafe void ResetRemoteConfig ()
		{
			const string __id = "resetRemoteConfig.()V";
			// A null argument pointer is used because the signature "()V" takes no parameters.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// The Java class name here must match the Register attribute on the class; every instance
		/// member above is looked up through this object.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/solretec/config/DefaultConfigInternal", typeof (DefaultConfigInternal));
	}
}
