/*
 * Binds the Java CoreComponent type and its nested Companion class. CoreComponent is abstract and
 * only exposes the static Companion field. The companion's Instance property reads and writes a
 * CoreComponent through Java getInstance and setInstance, and IsSetup returns Java's isSetup
 * result. CoreComponentConsts maps to the same Java class but is marked obsolete as an error, so
 * any code naming it fails to compile. Components cross the boundary as ICoreComponent wrappers
 * and are unwrapped to their JNI handles on the way in.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using Android.Runtime;
using Java.Interop;

namespace Com.Solretec.Core.DI {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.solretec.core.di']/class[@name='CoreComponent']"
	[Register ("com/solretec/core/di/CoreComponent", DoNotGenerateAcw=true)]
	public abstract class CoreComponent : global::Java.Lang.Object {

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/solretec/core/di/CoreComponent", typeof (CoreComponent));

		/// <summary>
		/// Internal and parameterless: an abstract class whose only constructor is this one cannot
		/// be subclassed outside the assembly.
		/// </summary>
		internal CoreComponent ()
		{
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.solretec.core.di']/class[@name='CoreComponent']/field[@name='Companion']"
		[Register ("Companion")]
		public static global::Com.Solretec.Core.DI.CoreComponentCompanion Companion {
			get {
				const string __id = "Companion.Lcom/solretec/core/di/CoreComponent$Companion;";
				
		try {
			// The key uses the nested-class JNI name with a '$' separator, matching the Java name
			// registered on CoreComponentCompanion.
			var __rm = _members.StaticFields.GetObjectValue (__id);
			return global::Java.Lang.Object.GetObject<global::Com.Solretec.Core.DI.CoreComponentCompanion> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
		}
	}
		}
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.solretec.core.di']/class[@name='CoreComponent']"
	[global::Android.Runtime.Register ("com/solretec/core/di/CoreComponent", DoNotGenerateAcw=true)]
	[global::System.Obsolete ("Use the 'CoreComponent' type. This type will be removed in a future release.", true)]
	public abstract class CoreComponentConsts : global::Com.Solretec.Core.DI.CoreComponent {
		/// <summary>
		/// Private, so together with the error-level Obsolete attribute no code can construct or
		/// derive from this type.
		/// </summary>
		private CoreComponentConsts ()
		{
		}
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.solretec.core.di']/class[@name='CoreComponent.Companion']"
	[global::Android.Runtime.Register ("com/solretec/core/di/CoreComponent$Companion", DoNotGenerateAcw=true)]
	public sealed class CoreComponentCompanion : global::Java.Lang.Object {

		/// <summary>
		/// A separate table for the nested Java class; Instance and IsSetup invoke their Java
		/// methods through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/solretec/core/di/CoreComponent$Companion", typeof (CoreComponentCompanion));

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

		internal CoreComponentCompanion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public unsafe global::Com.Solretec.Core.DI.ICoreComponent Instance {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.core.di']/class[@name='CoreComponent.Companion']/method[@name='getInstance' and count(parameter)=0]"
			[Register ("getInstance", "()Lcom/solretec/core/di/CoreComponent;", "")]
			get {
				const string __id = "getInstance.()Lcom/solretec/core/di/CoreComponent;";
				try {
					// Nonvirtual call to the companion's getInstance; the returned local reference
					// is handed to the ICoreComponent wrapper.
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Com.Solretec.Core.DI.ICoreComponent> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.core.di']/class[@name='CoreComponent.Companion']/method[@name='setInstance' and count(parameter)=1 and parameter[1][@type='com.solretec.core.di.CoreComponent']]"
			[Register ("setInstance", "(Lcom/solretec/core/di/CoreComponent;)V", "")]
			set {
				const string __id = "setInstance.(Lcom/solretec/core/di/CoreComponent;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Null goes to Java as IntPtr.Zero. A non-null value must derive from
					// Java.Lang.Object, or the cast throws InvalidCastException before Java is
					// called.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps the managed wrapper reachable until setInstance returns, so its handle
					// is not released while Java still reads the raw pointer.
					GC.KeepAlive (value);
				}
			}
		}

		public unsafe bool IsSetup {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.core.di']/class[@name='CoreComponent.Companion']/method[@name='isSetup' and count(parameter)=0]"
			[Register ("isSetup", "()Z", "")]
			get {
				const string __id = "isSetup.()Z";
				try {
					// Nothing is cached on the .NET side, so every read is a fresh JNI call.
					return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
				} finally {
				}
			}
		}
	}
}
