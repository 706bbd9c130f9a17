/*
 * Binds the Java class com/solretec/core/util/FileDownloader as a managed peer so instances of it
 * can be held in C#. The class handle and managed type all come from one static JniPeerMembers
 * table, which the overrides pass to the Java.Lang.Object base. The protected constructor is the
 * only one: every instance wraps a JNI reference that already exists, and managed subclasses may
 * derive from the class.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Solretec.Core.Util {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.solretec.core.util']/class[@name='FileDownloader']"
	/// <summary>
	/// Downloads files (images of notifications) for the SDK.
	/// </summary>
	[global::Android.Runtime.Register ("com/solretec/core/util/FileDownloader", DoNotGenerateAcw=true)]
	public class FileDownloader : global::Java.Lang.Object {
		/// <summary>
		/// Created once for the type; its JNI name must stay equal to the Register attribute's.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/solretec/core/util/FileDownloader", typeof (FileDownloader));

		internal static IntPtr class_ref {
			// Raw JNI class handle for direct JNI calls; it is the same value ThresholdClass
			// returns.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Points the base at this class's members rather than those of java/lang/Object.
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
			// This managed type is what the base compares an instance's GetType with; a subclass
			// instance differs from it.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps the given Java reference; transfer tells the base whether to take over, copy or
		/// leave it.
		/// </summary>
		protected FileDownloader (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
