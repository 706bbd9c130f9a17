/*
 * Exposes two static Java methods of the class this type is registered for: one reports a boolean
 * setup flag and one tears the component down. Both calls go through the shared _members table,
 * which looks up the Java class and method IDs by JNI name and signature, so callers need no
 * instance.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Solretec.DI {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.solretec.di']/class[@name='SolretecComponentKt']"
	[global::Android.Runtime.Register ("com/solretec/di/SolretecComponentKt", DoNotGenerateAcw=true)]
	public sealed partial class SolretecComponentKt : global::Java.Lang.Object {
		/// <summary>
		/// Ties the JNI class name to this managed type; every member below finds its Java class
		/// and method IDs through this one table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/solretec/di/SolretecComponentKt", typeof (SolretecComponentKt));
		/// <summary>
		/// Raw JNI class handle, read from the same peer type that _members holds.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Giving the base class this table makes its inherited calls resolve against this Java
			// class rather than a parent's.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java reference that already exists; transfer decides whether the wrapper takes
		/// over that reference or leaves it with the caller.
		/// </summary>
		internal SolretecComponentKt (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		public static unsafe bool IsSolretecComponentSetup {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.di']/class[@name='SolretecComponentKt']/method[@name='isSolretecComponentSetup' and count(parameter)=0]"
			[Register ("isSolretecComponentSetup", "()Z", "")]
			get {
				// The id joins the Java method name and its JNI signature; ()Z means no arguments
				// and a boolean result.
				const string __id = "isSolretecComponentSetup.()Z";
				return _members.StaticMethods.InvokeBooleanMethod (__id, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.di']/class[@name='SolretecComponentKt']/method[@name='tearDownSolretecComponent' and count(parameter)=0]"
		[Register ("tearDownSolretecComponent", "()V", "")]
		public static unsafe void TearDownSolretecComponent ()
		{
			// ()V means no arguments and no result, so nothing comes back to wrap.
			const string __id = "tearDownSolretecComponent.()V";
			_members.StaticMethods.InvokeVoidMethod (__id, null);
		}

	}
}
