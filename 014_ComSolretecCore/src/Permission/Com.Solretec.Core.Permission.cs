/*
 * Wraps a Java permission checker so managed code can build one from an Android Context and ask it
 * about a permission by name. The constructor passes the context to the Java constructor.
 * CheckSelfPermission sends the name to Java as a temporary string and returns Java's int
 * unchanged. The handler and n_ callback route Java calls back to the managed method, so an
 * override is reached from either side.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Solretec.Core.Permission {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.solretec.core.permission']/class[@name='PermissionChecker']"
	[global::Android.Runtime.Register ("com/solretec/core/permission/PermissionChecker", DoNotGenerateAcw=true)]
	public class PermissionChecker : global::Java.Lang.Object {

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/solretec/core/permission/PermissionChecker", typeof (PermissionChecker));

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
		/// Wraps an existing Java object handle instead of creating a new Java instance.
		/// </summary>
		protected PermissionChecker (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.solretec.core.permission']/class[@name='PermissionChecker']/constructor[@name='PermissionChecker' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe PermissionChecker (global::Android.Content.Context context)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already set when a Java object exists before this peer, so creating a
			// second Java instance is skipped.
			if (Handle != IntPtr.Zero)
				return;

			try {
				var __args = stackalloc JniArgumentValue [1];
				// A null context goes to Java as a null reference (IntPtr.Zero).
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// Allocation and construction are split: the handle must be set on this peer
				// before FinishCreateInstance runs the Java constructor with the same arguments.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", GetType (), __args);
				// TransferLocalRef hands the reference returned by StartCreateInstance over to
				// this object.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
			} finally {
				// Keeps the context wrapper reachable until the JNI calls finish, since only its
				// raw handle was passed.
				global::System.GC.KeepAlive(context);
			}
		}

		static Delegate? cb_checkSelfPermission_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetCheckSelfPermission_Ljava_lang_String_Handler ()
		{
			if (cb_checkSelfPermission_Ljava_lang_String_ is null)
				cb_checkSelfPermission_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_CheckSelfPermission_Ljava_lang_String_);
			return cb_checkSelfPermission_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the incoming jstring without taking ownership of it, then calls the virtual
		/// method so an override handles it.
		/// </summary>
		static int n_CheckSelfPermission_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_permission)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solretec.Core.Permission.PermissionChecker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? permission = JNIEnv.GetString (native_permission, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.CheckSelfPermission (permission);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.core.permission']/class[@name='PermissionChecker']/method[@name='checkSelfPermission' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("checkSelfPermission", "(Ljava/lang/String;)I", "GetCheckSelfPermission_Ljava_lang_String_Handler")]
		public virtual unsafe int CheckSelfPermission (string? permission)
		{
			// Creates a JNI local reference to a Java string; it must be released after the call.
			IntPtr native_permission = JNIEnv.NewString (permission);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_permission);
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("checkSelfPermission.(Ljava/lang/String;)I", this, __args);
				return __rm;
			} finally {
				// Frees the local reference even if the Java call throws, so repeated calls do not
				// pile up local references.
				JNIEnv.DeleteLocalRef (native_permission);
			}
		}

	}
}
