/*
 * Wraps the Java object nested as Crypto$Companion and exposes three of its getters as read-only
 * properties: an algorithm name as a string, and an IV size and a key length as ints. Each
 * property read calls into Java again, because nothing is cached here. The class is sealed and its
 * only constructor is internal, so instances come from the runtime wrapping an existing Java
 * object, not from user code.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Solretec.Core.Crypto {
	public partial class Crypto {

		// Metadata.xml XPath class reference: path="/api/package[@name='com.solretec.core.crypto']/class[@name='Crypto$Companion']"
		[global::Android.Runtime.Register ("com/solretec/core/crypto/Crypto$Companion", DoNotGenerateAcw=true)]
		public sealed partial class Companion : global::Java.Lang.Object {
			/// <summary>
			/// Handle of the Companion Java class, separate from the class_ref of the outer Crypto
			/// type.
			/// </summary>
			internal new static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Call table for this nested type; each property below routes through it.
			/// </summary>
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "The base constructor is preserved by JNI marshaling.")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "The base constructor is preserved by JNI marrshaling.")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "The base constructor is preserved by JNI marrshaling.")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Binds this wrapper to an existing Java Companion reference; transfer decides whether
			/// it takes over that reference.
			/// </summary>
			internal Companion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.core.crypto']/class[@name='Crypto$Companion']/method[@name='getAlgorythm' and count(parameter)=0]"
			public unsafe string Algorythm {
				[global::Android.Runtime.Register ("getAlgorythm", "()Ljava/lang/String;", "")]
				get {
					const string __id = "getAlgorythm.()Ljava/lang/String;";
					// A nonvirtual call fits because the class is sealed, so no managed override
					// can exist. TransferLocalRef frees the returned string's local reference
					// after conversion.
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.core.crypto']/class[@name='Crypto$Companion']/method[@name='getIvSize' and count(parameter)=0]"
			public unsafe int IvSize {
				[global::Android.Runtime.Register ("getIvSize", "()I", "")]
				get {
					const string __id = "getIvSize.()I";
					// The Java int is returned as is, so there is no reference to free.
					return _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.core.crypto']/class[@name='Crypto$Companion']/method[@name='getKeyLength' and count(parameter)=0]"
			public unsafe int KeyLength {
				[global::Android.Runtime.Register ("getKeyLength", "()I", "")]
				get {
					const string __id = "getKeyLength.()I";
					// Like IvSize, this is a direct nonvirtual int call that creates no
					// references.
					return _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
				}
			}

			/// <summary>
			/// Keyed to the JNI name of the nested class, written with the $ separator.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/solretec/core/crypto/Crypto$Companion", typeof (Companion));
		}
	}
}
