/*
 * Binds the Java FeatureRegistry object. Its data is the static enabledFeatures Java set, exposed
 * here as a readable and writable ICollection, alongside the INSTANCE singleton and a static Reset
 * call. Reading the set wraps the reference from the Java field as a JavaSet. Writing turns the
 * managed collection into a Java set reference, stores it in the field and then frees the
 * temporary local reference. Reset calls the Java static method of that name and changes nothing
 * on the .NET side.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using Android.Runtime;
using Java.Interop;

namespace Com.Solretec.Core.Feature {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.solretec.core.feature']/class[@name='FeatureRegistry']"
	[global::Android.Runtime.Register ("com/solretec/core/feature/FeatureRegistry", DoNotGenerateAcw=true)]
	public sealed class FeatureRegistry : global::Java.Lang.Object {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.solretec.core.feature']/class[@name='FeatureRegistry']/field[@name='enabledFeatures']"
		[Register ("enabledFeatures")]
		public static global::System.Collections.ICollection EnabledFeatures {
			get {
				const string __id = "enabledFeatures.Ljava/util/Set;";
				
		try {
			var __rm = _members.StaticFields.GetObjectValue (__id);
			// FromJniHandle takes over the field's local reference, so no delete is needed here.
			return global::Android.Runtime.JavaSet.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
		}
	}
			set {
				const string __id = "enabledFeatures.Ljava/util/Set;";
				// The conversion produces a new local reference owned by this setter, which the
				// finally below releases.
				IntPtr native_value = global::Android.Runtime.JavaSet.ToLocalJniHandle (value);try {
					
			// Wrapped without ownership. Storing it in the static field gives Java its own hold on
			// the set, so the local reference can be deleted afterwards.
			JniObjectReference value_ = new JniObjectReference (native_value);
			_members.StaticFields.SetValue (__id, value_);
		} finally {
			JNIEnv.DeleteLocalRef (native_value);
		}
	}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.solretec.core.feature']/class[@name='FeatureRegistry']/field[@name='INSTANCE']"
		[Register ("INSTANCE")]
		public static global::Com.Solretec.Core.Feature.FeatureRegistry Instance {
			get {
				const string __id = "INSTANCE.Lcom/solretec/core/feature/FeatureRegistry;";
				
		try {
			var __rm = _members.StaticFields.GetObjectValue (__id);
			// The singleton's local reference passes to the wrapper, as with EnabledFeatures.
			return global::Java.Lang.Object.GetObject<global::Com.Solretec.Core.Feature.FeatureRegistry> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
		}
	}
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/solretec/core/feature/FeatureRegistry", typeof (FeatureRegistry));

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

		internal FeatureRegistry (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.core.feature']/class[@name='FeatureRegistry']/method[@name='reset' and count(parameter)=0]"
		[Register ("reset", "()V", "")]
		public static unsafe void Reset ()
		{
			const string __id = "reset.()V";
			try {
				// Static void call with no arguments; .NET keeps no copy of the registry state of
				// its own.
				_members.StaticMethods.InvokeVoidMethod (__id, null);
			} finally {
			}
		}

	}
}
