/*
 * Wraps the Java Endpoint singleton, reached through Instance, which builds remote-config URL
 * strings from an application code. RemoteConfigUrl and RemoteConfigSignatureUrl share one path.
 * The code is copied into a new Java string and passed to a nonvirtual Java method on this object.
 * The Java result is then copied back into a .NET string, and both local references are released.
 * LogUrl is a C# constant mirroring the Java field, so its value is compiled into calling code
 * rather than read from Java at run time.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using Android.Runtime;
using Java.Interop;

namespace Com.Solretec.Core.Endpoint {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.solretec.core.endpoint']/class[@name='Endpoint']"
	[global::Android.Runtime.Register ("com/solretec/core/endpoint/Endpoint", DoNotGenerateAcw=true)]
	public sealed class Endpoint : global::Java.Lang.Object {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.solretec.core.endpoint']/class[@name='Endpoint']/field[@name='INSTANCE']"
		[Register ("INSTANCE")]
		public static global::Com.Solretec.Core.Endpoint.Endpoint Instance {
			get {
				const string __id = "INSTANCE.Lcom/solretec/core/endpoint/Endpoint;";
				
		try {
			var __rm = _members.StaticFields.GetObjectValue (__id);
			// The field's local reference is handed to the wrapper, so no delete follows.
			return global::Java.Lang.Object.GetObject<global::Com.Solretec.Core.Endpoint.Endpoint> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
		}
	}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.solretec.core.endpoint']/class[@name='Endpoint']/field[@name='LOG_URL']"
		[Register ("LOG_URL")]
		public const string LogUrl = "https://log.service.example/v1/log";

		/// <summary>
		/// Shared by the static field read and both URL methods.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/solretec/core/endpoint/Endpoint", typeof (Endpoint));

		internal static IntPtr class_ref {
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
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Internal wrapping constructor; callers obtain the object through Instance.
		/// </summary>
		internal Endpoint (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.core.endpoint']/class[@name='Endpoint']/method[@name='remoteConfigSignatureUrl' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("remoteConfigSignatureUrl", "(Ljava/lang/String;)Ljava/lang/String;", "")]
		public unsafe string RemoteConfigSignatureUrl (string? applicationCode)
		{
			const string __id = "remoteConfigSignatureUrl.(Ljava/lang/String;)Ljava/lang/String;";
			// Created before try so the finally can always delete it; a null code becomes
			// IntPtr.Zero, so Java receives null.
			IntPtr native_applicationCode = JNIEnv.NewString (applicationCode);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_applicationCode);
				// Nonvirtual: the type is sealed and has no .NET overrides, so Java's own method
				// runs directly.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				// GetString copies the Java string into .NET and, with TransferLocalRef, deletes
				// the returned local reference.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
					// Runs even if the Java call throws, so the argument's local reference never
					// outlives this method.
					JNIEnv.DeleteLocalRef (native_applicationCode);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.core.endpoint']/class[@name='Endpoint']/method[@name='remoteConfigUrl' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("remoteConfigUrl", "(Ljava/lang/String;)Ljava/lang/String;", "")]
		public unsafe string RemoteConfigUrl (string? applicationCode)
		{
			const string __id = "remoteConfigUrl.(Ljava/lang/String;)Ljava/lang/String;";
			IntPtr native_applicationCode = JNIEnv.NewString (applicationCode);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_applicationCode);
				// Same steps as RemoteConfigSignatureUrl; only the Java method named by __id
				// differs.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
					JNIEnv.DeleteLocalRef (native_applicationCode);
			}
		}

	}
}
