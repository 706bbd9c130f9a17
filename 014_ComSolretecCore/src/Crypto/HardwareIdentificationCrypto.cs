/*
 * Wraps the Java class com/solretec/core/crypto/HardwareIdentificationCrypto, which is built from
 * a secret string and a Crypto object. Encrypt passes a HardwareIdentification to Java and wraps
 * the HardwareIdentification it returns. Decrypt passes an encrypted hardware id, a salt and an iv
 * as Java strings and converts the Java string result back. Managed strings become Java local
 * references that are deleted in finally blocks, while object arguments travel as borrowed handles
 * whose wrappers are kept alive until the call returns.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Solretec.Core.Crypto
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.solretec.core.crypto']/class[@name='HardwareIdentificationCrypto']"
	[global::Android.Runtime.Register ("com/solretec/core/crypto/HardwareIdentificationCrypto", DoNotGenerateAcw=true)]
	public class HardwareIdentificationCrypto : global::Java.Lang.Object {

		/// <summary>
		/// JNI class handle looked up by _members; ThresholdClass returns the same value.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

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
		/// Wraps an existing Java object without running any constructor; transfer says whether
		/// this wrapper owns javaReference.
		/// </summary>
		protected HardwareIdentificationCrypto (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.solretec.core.crypto']/class[@name='HardwareIdentificationCrypto']/constructor[@name='HardwareIdentificationCrypto' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.solretec.core.crypto.Crypto']]"
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;Lcom/solretec/core/crypto/Crypto;)V", "")]
		public unsafe HardwareIdentificationCrypto (string secret, global::Com.Solretec.Core.Crypto.Crypto crypto) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set, for example by a subclass constructor, means the Java
			// object exists and must not be created twice.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// secret is converted to a Java string local reference before the call, and the
			// finally block deletes that reference once construction has finished or failed.
			IntPtr native_secret = global::Android.Runtime.JNIEnv.NewString (secret);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_secret);
				// A null crypto is passed as IntPtr.Zero; the Java constructor decides what that
				// means.
				__args [1] = new JniArgumentValue (crypto == null ? IntPtr.Zero : ((global::Java.Lang.Object) crypto).Handle);
				// The three-step creation ties the new Java object to this wrapper: create it for
				// the runtime type, adopt the local reference with SetHandle, then run the
				// constructor with secret and crypto.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Lcom/solretec/core/crypto/Crypto;)V", ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Lcom/solretec/core/crypto/Crypto;)V", this, __args);
			} finally {
				// Only the string reference is deleted here; crypto's handle belongs to its own
				// wrapper, which KeepAlive holds until the JNI call has returned.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_secret);
				GC.KeepAlive (crypto);
			}
		}

		static Delegate? cb_decrypt_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetDecrypt_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			// Each callback delegate is built once on demand and then reused; the encrypt handler
			// below follows the same pattern.
			if (cb_decrypt_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_decrypt_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_L) n_Decrypt_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_);
			return cb_decrypt_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed entry for decrypt: it borrows the three string handles from the Java
		/// caller, reads them into managed strings and runs the managed Decrypt. Its result is
		/// turned into a new Java string local reference and returned to Java.
		/// </summary>
		static IntPtr n_Decrypt_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_encryptedHardwareId, IntPtr native_salt, IntPtr native_iv)
		{
			global::Com.Solretec.Core.Crypto.HardwareIdentificationCrypto __this = global::Java.Lang.Object.GetObject<global::Com.Solretec.Core.Crypto.HardwareIdentificationCrypto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? encryptedHardwareId = global::Android.Runtime.JNIEnv.GetString (native_encryptedHardwareId, JniHandleOwnership.DoNotTransfer);
			string? salt = global::Android.Runtime.JNIEnv.GetString (native_salt, JniHandleOwnership.DoNotTransfer);
			string? iv = global::Android.Runtime.JNIEnv.GetString (native_iv, JniHandleOwnership.DoNotTransfer);
			var __ret = __this.Decrypt (encryptedHardwareId, salt, iv);
			return JNIEnv.NewString (__ret);
		}
#pragma warning restore 0169

		static Delegate? cb_encrypt_Lcom_solretec_core_device_HardwareIdentification_;
#pragma warning disable 0169
		static Delegate GetEncrypt_Lcom_solretec_core_device_HardwareIdentification_Handler ()
		{
			if (cb_encrypt_Lcom_solretec_core_device_HardwareIdentification_ == null)
				cb_encrypt_Lcom_solretec_core_device_HardwareIdentification_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Encrypt_Lcom_solretec_core_device_HardwareIdentification_);
			return cb_encrypt_Lcom_solretec_core_device_HardwareIdentification_;
		}

		/// <summary>
		/// Java-to-managed entry for encrypt: borrows the this and argument handles, calls the
		/// managed Encrypt, and returns its result as a new local reference.
		/// </summary>
		static IntPtr n_Encrypt_Lcom_solretec_core_device_HardwareIdentification_ (IntPtr jnienv, IntPtr native__this, IntPtr native_hardwareIdentification)
		{
			global::Com.Solretec.Core.Crypto.HardwareIdentificationCrypto __this = global::Java.Lang.Object.GetObject<global::Com.Solretec.Core.Crypto.HardwareIdentificationCrypto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Solretec.Core.Device.HardwareIdentification? hardwareIdentification = global::Java.Lang.Object.GetObject<global::Com.Solretec.Core.Device.HardwareIdentification> (native_hardwareIdentification, JniHandleOwnership.DoNotTransfer);
			var __ret = __this.Encrypt (hardwareIdentification);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.core.crypto']/class[@name='HardwareIdentificationCrypto']/method[@name='decrypt' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("decrypt", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;", "GetDecrypt_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe string Decrypt (string encryptedHardwareId, string salt, string iv)
		{
			// Three Java string local references are created up front, and the finally block
			// deletes all three even when the call throws.
			IntPtr native_encryptedHardwareId = global::Android.Runtime.JNIEnv.NewString (encryptedHardwareId);
			IntPtr native_salt = global::Android.Runtime.JNIEnv.NewString (salt);
			IntPtr native_iv = global::Android.Runtime.JNIEnv.NewString (iv);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_encryptedHardwareId);
				__args [1] = new JniArgumentValue (native_salt);
				__args [2] = new JniArgumentValue (native_iv);
				// The result handle is read into a managed string, and TransferLocalRef lets
				// GetString release that reference after reading it.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("decrypt.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;", this, __args);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_encryptedHardwareId);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_salt);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_iv);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.core.crypto']/class[@name='HardwareIdentificationCrypto']/method[@name='encrypt' and count(parameter)=1 and parameter[1][@type='com.solretec.core.device.HardwareIdentification']]"
		[global::Android.Runtime.Register ("encrypt", "(Lcom/solretec/core/device/HardwareIdentification;)Lcom/solretec/core/device/HardwareIdentification;", "GetEncrypt_Lcom_solretec_core_device_HardwareIdentification_Handler")]
		public virtual unsafe global::Com.Solretec.Core.Device.HardwareIdentification? Encrypt (global::Com.Solretec.Core.Device.HardwareIdentification? hardwareIdentification)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null hardwareIdentification is sent as IntPtr.Zero.
				__args [0] = new JniArgumentValue (hardwareIdentification == null ? IntPtr.Zero : ((global::Java.Lang.Object) hardwareIdentification).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("encrypt.(Lcom/solretec/core/device/HardwareIdentification;)Lcom/solretec/core/device/HardwareIdentification;", this, __args);
				// The returned HardwareIdentification is wrapped as a managed object that takes
				// over the local reference; a null Java result yields null.
				return global::Java.Lang.Object.GetObject<global::Com.Solretec.Core.Device.HardwareIdentification> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the argument's wrapper alive until the Java call finishes, because only
				// its handle is in the buffer.
				GC.KeepAlive (hardwareIdentification);
			}
		}

		/// <summary>
		/// Looks up this class and the constructor and method signatures above; every call in this
		/// file goes through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/solretec/core/crypto/HardwareIdentificationCrypto", typeof (HardwareIdentificationCrypto));
	}
}
