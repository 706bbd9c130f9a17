/*
 * Binds a Java class whose one overridable method maps a Locale to a string, and lets C#
 * subclasses override that method. Calls made from C# reach Java through virtual dispatch. When
 * Java calls provideLanguage, the handler named in the Register attribute routes the call through
 * n_ProvideLanguage_Ljava_util_Locale_ to the managed override.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Solretec.Core.Device {
	/// <summary>
	/// <para>A wrapper class for the [Locale](https://developer.android.com/reference/java/util/Locale) class.</para>
	/// </summary>
	/// <java-name>
	/// com/solretec/core/device/LanguageProvider
	/// </java-name>
	[global::Android.Runtime.Register ("com/solretec/core/device/LanguageProvider", DoNotGenerateAcw=true)]
	public class LanguageProvider : global::Java.Lang.Object {

		internal new static nint class_ref {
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
		protected override nint ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected LanguageProvider (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/solretec/core/device/LanguageProvider", typeof (LanguageProvider));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.solretec.core.device']/class[@name='LanguageProvider']/constructor[@name='LanguageProvider' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe LanguageProvider () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle can already be set here when the object is being built as the peer of a
			// Java object that already exists. In that case no second Java object is created.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Passing the runtime type means a C# subclass gets its own Java counterpart class.
			// The handle is bound before FinishCreateInstance, so the object is attached when
			// construction completes.
			global::Java.Interop.JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
			SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		static Delegate? cb_provideLanguage_Ljava_util_Locale_;
		static Delegate GetProvideLanguage_Ljava_util_Locale_Handler ()
		{
			// The delegate is built once and cached in the static field. Later registrations reuse
			// it instead of wrapping the method again.
			if (cb_provideLanguage_Ljava_util_Locale_ is null)
				cb_provideLanguage_Ljava_util_Locale_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_ProvideLanguage_Ljava_util_Locale_);
			return cb_provideLanguage_Ljava_util_Locale_;
		}

		static IntPtr n_ProvideLanguage_Ljava_util_Locale_ (IntPtr jnienv, IntPtr native__this, IntPtr native_locale)
		{
			// DoNotTransfer applies because JNI arguments belong to the calling Java frame, so the
			// wrappers must not delete them.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solretec.Core.Device.LanguageProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var locale = global::Java.Lang.Object.GetObject<global::Java.Util.Locale> (native_locale, JniHandleOwnership.DoNotTransfer)!;
			string __ret = __this.ProvideLanguage (locale);
			// The managed result is handed back to Java as a new Java string.
			return JNIEnv.NewString (__ret);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.core.device']/class[@name='LanguageProvider']/method[@name='provideLanguage' and count(parameter)=1 and parameter[1][@type='java.util.Locale']]"
		[global::Android.Runtime.Register ("provideLanguage", "(Ljava/util/Locale;)Ljava/lang/String;", "GetProvideLanguage_Ljava_util_Locale_Handler")]
		public virtual unsafe global::System.String? ProvideLanguage (global::Java.Util.Locale? locale)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null locale is passed to Java as a zero handle, which Java sees as null.
				__args [0] = new JniArgumentValue (locale == null ? IntPtr.Zero : ((global::Java.Lang.Object) locale).Handle);
				// Virtual dispatch lets a Java subclass's override of provideLanguage run. The
				// result arrives as a local reference that GetString converts and then releases.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("provideLanguage.(Ljava/util/Locale;)Ljava/lang/String;", this, __args);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the locale wrapper alive until the Java call has finished using its
				// handle.
				global::System.GC.KeepAlive (locale);
			}
		}

	}
}
