/*
 * Exposes a Java crypto object to .NET. Each managed method packs its arguments into JNI values,
 * calls the Java method of the same name through the shared _members table, converts the result
 * back and frees the JNI references it made. The n_ methods run the other way: when Java code
 * calls decrypt, encrypt or verify on an object backed by a managed subclass, they unpack the JNI
 * arguments, call the virtual managed method and turn its result into a JNI value. The Get…Handler
 * methods give these callbacks to the runtime, which finds them by the names in the Register
 * attributes.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Solretec.Core.Crypto {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.solretec.core.crypto']/class[@name='Crypto']"
	[global::Android.Runtime.Register ("com/solretec/core/crypto/Crypto", DoNotGenerateAcw=true)]
	public partial class Crypto : global::Java.Lang.Object {

		/// <summary>
		/// Standard Java Signature algorithm name for ECDSA over SHA-256. Being a const, its value
		/// is copied into callers at build time, so changing the Java field alone does not change
		/// it here.
		/// </summary>
		[global::Android.Runtime.Register ("REMOTE_CONFIG_CRYPTO_ALGORITHM")]
		public const string RemoteConfigCryptoAlgorithm = "SHA256withECDSA";

		/// <summary>
		/// Handle of the Java class, resolved through _members. It hides the base class_ref so code
		/// in this type reaches this class rather than java.lang.Object.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the runtime's call helpers the JNI class and method table for this type; every
		/// call below goes through it.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "The base constructor is preserved by JNI marshaling.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The Java class the base wrapper checks calls against, which is the same handle as
		/// class_ref.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "The base constructor is preserved by JNI marrshaling.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed type registered with _members, which the runtime compares with GetType() to tell
		/// this type from managed subclasses.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "The base constructor is preserved by JNI marrshaling.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists; transfer says whether
		/// this wrapper takes over the passed reference.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "The base constructor is preserved by JNI marshaling.")]
		protected Crypto (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.solretec.core.crypto']/class[@name='Crypto']/constructor[@name='Crypto' and count(parameter)=1 and parameter[1][@type='java.security.PublicKey']]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "The base constructor is preserved by JNI marshaling.")]
		[global::Android.Runtime.Register (".ctor", "(Ljava/security/PublicKey;)V", "")]
		public unsafe Crypto (global::Java.Security.IPublicKey publicKey) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means this object is bound to a Java instance. Creating
			// another one would leave two, so the constructor stops here.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A null publicKey is passed on as a null Java reference instead of failing here,
				// so the Java constructor decides whether it is accepted.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((publicKey == null) ? IntPtr.Zero : ((global::Java.Lang.Object) publicKey).Handle);				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/security/PublicKey;)V", GetType (), __args);
				// StartCreateInstance allocates the Java object, and SetHandle binds it to this
				// wrapper and takes over its local reference. The handle must be set before
				// FinishCreateInstance runs the Java constructor on this object with the same
				// arguments.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/security/PublicKey;)V", this, __args);
			} finally {
				// Only the raw handle of publicKey was passed. This keeps its wrapper from being
				// collected until the Java constructor has returned.
				GC.KeepAlive (publicKey);
			}
		}

		/// <summary>
		/// Cached delegate for Java-to-managed decrypt calls. It is built on the first request and
		/// reused after that.
		/// </summary>
		static Delegate? cb_decrypt_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on Decrypt; the runtime calls it when binding the Java
		/// method to a managed override.
		/// </summary>
		static Delegate GetDecrypt_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_decrypt_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_decrypt_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLL_L) n_Decrypt_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_);
			return cb_decrypt_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Entry point when Java calls decrypt. The Java caller still owns all the passed
		/// references, hence DoNotTransfer. The virtual Decrypt call lets a managed override
		/// produce the answer, which goes back as a new Java string.
		/// </summary>
		static IntPtr n_Decrypt_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_encrypted, IntPtr native_secret, IntPtr native_salt, IntPtr native_iv)
		{
			global::Com.Solretec.Core.Crypto.Crypto __this = global::Java.Lang.Object.GetObject<global::Com.Solretec.Core.Crypto.Crypto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? encrypted = JNIEnv.GetString (native_encrypted, JniHandleOwnership.DoNotTransfer)!;
			string? secret = JNIEnv.GetString (native_secret, JniHandleOwnership.DoNotTransfer)!;
			string? salt = JNIEnv.GetString (native_salt, JniHandleOwnership.DoNotTransfer)!;
			string? iv = JNIEnv.GetString (native_iv, JniHandleOwnership.DoNotTransfer)!;
			IntPtr __ret = JNIEnv.NewString (__this.Decrypt (encrypted, secret, salt, iv));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.core.crypto']/class[@name='Crypto']/method[@name='decrypt' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String']]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "The base constructor is preserved by JNI marrshaling.")]
		[global::Android.Runtime.Register ("decrypt", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;", "GetDecrypt_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe string? Decrypt (string? encrypted, string? secret, string? salt, string? iv)
		{
			// Each string becomes a Java local reference. All four are deleted in the finally
			// block because JNI local reference slots are limited.
			IntPtr native_encrypted = JNIEnv.NewString (encrypted);
			IntPtr native_secret = JNIEnv.NewString (secret);
			IntPtr native_salt = JNIEnv.NewString (salt);
			IntPtr native_iv = JNIEnv.NewString (iv);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_encrypted);
				__args [1] = new JniArgumentValue (native_secret);
				__args [2] = new JniArgumentValue (native_salt);
				__args [3] = new JniArgumentValue (native_iv);
				// Dispatch is by JNI signature, so the Java object's own decrypt implementation
				// runs.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("decrypt.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;", this, __args);
				// TransferLocalRef makes the conversion free the local reference of the returned
				// Java string once it has been read.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_encrypted);
				JNIEnv.DeleteLocalRef (native_secret);
				JNIEnv.DeleteLocalRef (native_salt);
				JNIEnv.DeleteLocalRef (native_iv);
			}
		}

		/// <summary>
		/// Cached delegate for Java-to-managed encrypt calls, created once by the handler below.
		/// </summary>
		static Delegate? cb_encrypt_Ljava_lang_String_Ljava_lang_String_I;
#pragma warning disable 0169
		static Delegate GetEncrypt_Ljava_lang_String_Ljava_lang_String_IHandler ()
		{
			if (cb_encrypt_Ljava_lang_String_Ljava_lang_String_I == null)
				cb_encrypt_Ljava_lang_String_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLI_L) n_Encrypt_Ljava_lang_String_Ljava_lang_String_I);
			return cb_encrypt_Ljava_lang_String_Ljava_lang_String_I;
		}

		/// <summary>
		/// Java calls this for encrypt. The dictionary returned by the managed method becomes a
		/// Java Map local reference, which goes back to the Java caller.
		/// </summary>
		static IntPtr n_Encrypt_Ljava_lang_String_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_value, IntPtr native_secret, int iterationCount)
		{
			global::Com.Solretec.Core.Crypto.Crypto __this = global::Java.Lang.Object.GetObject<global::Com.Solretec.Core.Crypto.Crypto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? value = JNIEnv.GetString (native_value, JniHandleOwnership.DoNotTransfer)!;
			string? secret = JNIEnv.GetString (native_secret, JniHandleOwnership.DoNotTransfer)!;
			IntPtr __ret = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (__this.Encrypt (value, secret, iterationCount));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.core.crypto']/class[@name='Crypto']/method[@name='encrypt' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='int']]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "The base constructor is preserved by JNI marrshaling.")]
		[global::Android.Runtime.Register ("encrypt", "(Ljava/lang/String;Ljava/lang/String;I)Ljava/util/Map;", "GetEncrypt_Ljava_lang_String_Ljava_lang_String_IHandler")]
		public virtual unsafe global::System.Collections.Generic.IDictionary<string, string> Encrypt (string? value, string? secret, int iterationCount)
		{
			// Only the two strings need freeing afterwards. iterationCount travels as a plain int;
			// for example, 10000 goes into the JNI value as is.
			IntPtr native_value = JNIEnv.NewString (value);
			IntPtr native_secret = JNIEnv.NewString (secret);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_value);
				__args [1] = new JniArgumentValue (native_secret);
				__args [2] = new JniArgumentValue (iterationCount);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("encrypt.(Ljava/lang/String;Ljava/lang/String;I)Ljava/util/Map;", this, __args);
				// The Java Map comes back as IDictionary<string, string>. TransferLocalRef hands
				// its local reference to the wrapper.
				return global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				JNIEnv.DeleteLocalRef (native_value);
				JNIEnv.DeleteLocalRef (native_secret);
			}
		}

		/// <summary>
		/// Cached delegate for Java-to-managed verify calls, built on first request.
		/// </summary>
		static Delegate? cb_verify_arrayBLjava_lang_String_;
#pragma warning disable 0169
		static Delegate GetVerify_arrayBLjava_lang_String_Handler ()
		{
			if (cb_verify_arrayBLjava_lang_String_ == null)
				cb_verify_arrayBLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_Z) n_Verify_arrayBLjava_lang_String_);
			return cb_verify_arrayBLjava_lang_String_;
		}

		/// <summary>
		/// Java calls this for verify. The message bytes are read into a managed array, and after
		/// Verify returns they are written back into the Java array so the Java caller sees any
		/// changes. The second parameter arrives as a string.
		/// </summary>
		static bool n_Verify_arrayBLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_messageBytes, IntPtr native_signatureBytes)
		{
			global::Com.Solretec.Core.Crypto.Crypto __this = global::Java.Lang.Object.GetObject<global::Com.Solretec.Core.Crypto.Crypto> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? messageBytes = (byte[]?) JNIEnv.GetArray (native_messageBytes, JniHandleOwnership.DoNotTransfer, typeof (byte));
			string? signatureBytes = JNIEnv.GetString (native_signatureBytes, JniHandleOwnership.DoNotTransfer)!;
			bool __ret = __this.Verify (messageBytes, signatureBytes);
			if (messageBytes != null)
				JNIEnv.CopyArray (messageBytes, native_messageBytes);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.core.crypto']/class[@name='Crypto']/method[@name='verify' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='java.lang.String']]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "The base constructor is preserved by JNI marrshaling.")]
		[global::Android.Runtime.Register ("verify", "([BLjava/lang/String;)Z", "GetVerify_arrayBLjava_lang_String_Handler")]
		public virtual unsafe bool Verify (byte[]? messageBytes, string? signatureBytes)
		{
			// NewArray copies the managed bytes into a new Java byte array, so the Java method
			// works on that copy.
			IntPtr native_messageBytes = JNIEnv.NewArray (messageBytes);
			IntPtr native_signatureBytes = JNIEnv.NewString (signatureBytes);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_messageBytes);
				__args [1] = new JniArgumentValue (native_signatureBytes);
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("verify.([BLjava/lang/String;)Z", this, __args);
			} finally {
				// Copying back after the call puts any changes the Java method made into
				// messageBytes. When messageBytes is null there is no managed array to copy into.
				if (messageBytes != null) {
						JNIEnv.CopyArray (native_messageBytes, messageBytes);
						JNIEnv.DeleteLocalRef (native_messageBytes);
					}
				JNIEnv.DeleteLocalRef (native_signatureBytes);
				// Keeps messageBytes reachable until the copy-back has finished.
				GC.KeepAlive (messageBytes);
			}
		}

		/// <summary>
		/// Ties this type to the Java class by its JNI name; every member above routes its calls
		/// and lookups through this table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/solretec/core/crypto/Crypto", typeof (Crypto));
	}
}
