/*
 * Exposes the Java Container singleton to .NET. The static Instance getter reads the Java class's
 * static INSTANCE field through the shared _members table and wraps the returned reference in a
 * managed peer. Every other member resolves the same Java class through that table.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using Android.Runtime;
using Java.Interop;

namespace Com.Solretec.Core.DI {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.solretec.core.di']/class[@name='Container']"
	[Register ("com/solretec/core/di/Container", DoNotGenerateAcw=true)]
	public sealed class Container : global::Java.Lang.Object {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.solretec.core.di']/class[@name='Container']/field[@name='INSTANCE']"
		[Register ("INSTANCE")]
		public static global::Com.Solretec.Core.DI.Container Instance {
			get {
				const string __id = "INSTANCE.Lcom/solretec/core/di/Container;";
				
		try {
			var __rm = _members.StaticFields.GetObjectValue (__id);
			// TransferLocalRef hands the local reference from the field read to the wrapper, so it
			// is not deleted here.
			return global::Java.Lang.Object.GetObject<global::Com.Solretec.Core.DI.Container> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
		}
	}
		}

		/// <summary>
		/// Keyed by the JNI class name; the field lookup, class_ref and both threshold properties
		/// all go through this one table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/solretec/core/di/Container", typeof (Container));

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
		/// Wraps an existing Java reference. Being internal, it keeps code outside the assembly
		/// from creating a Container, so Instance is their way in.
		/// </summary>
		internal Container (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
