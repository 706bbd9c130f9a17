/*
 * Exposes the library's Java BuildConfig values as C# constants and binds the BuildConfig class
 * for JNI. Each constant carries a Register attribute that maps it to its Java field name. As
 * const fields, their values are built into calling code and are not read from Java at run time.
 * The class has two constructors. The internal one wraps an existing Java reference, and the
 * public one creates a new Java BuildConfig through a start, set-handle and finish sequence.
 */
using System;
namespace Com.Solretec.Mobileengage{
	/// <summary>
	/// <para>The build configuration class. </para>
	/// </summary>
	/// <java-name>
	/// com/solretec/mobileengage/BuildConfig
	/// </java-name>
	[global::Android.Runtime.Register ("com/solretec/mobileengage/BuildConfig", DoNotGenerateAcw=true)]
	public sealed class BuildConfig : global::Java.Lang.Object {


		/// <summary>
		/// <para>The build type. </para>
		/// </summary>
		[global::Android.Runtime.Register ("BUILD_TYPE")]
		public const string BuildType = (string) "release";

		/// <summary>
		/// <para>The debug. </para>
		/// </summary>
		[global::Android.Runtime.Register ("DEBUG")]
		public const bool Debug = (bool) false;

		/// <summary>
		/// <para>The library package name. </para>
		/// </summary>
		[global::Android.Runtime.Register ("LIBRARY_PACKAGE_NAME")]
		public const string LibraryPackageName = (string) "com.solretec.mobileengage";

		/// <summary>
		/// <para>The version code. </para>
		/// </summary>
		[global::Android.Runtime.Register ("VERSION_CODE")]
		public const int VersionCode = (int) 166950568;

		/// <summary>
		/// <para>The version name. </para>
		/// </summary>
		[global::Android.Runtime.Register ("VERSION_NAME")]
		public const string VersionName = (string) "3.3.1";
		/// <summary>
		/// This is the same handle that ThresholdClass returns, taken from the static _members.
		/// </summary>
		internal static IntPtr class_ref {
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
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a reference that already exists without running any Java constructor, and the
		/// transfer value decides ownership of that reference.
		/// </summary>
		internal BuildConfig (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.solretec.mobileengage']/class[@name='BuildConfig']/constructor[@name='BuildConfig' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe BuildConfig () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// If the base constructor already left a handle set, the method returns early so that
			// it does not create a second Java object.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			global::Java.Interop.JniObjectReference o;
			// The "()V" signature selects the no-argument Java constructor. Passing GetType() lets
			// a managed subclass pick its own Java type.
			o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// The handle is set before FinishCreateInstance, which receives this object. With
			// TransferLocalRef, the peer takes over the local reference that StartCreateInstance
			// returned.
			SetHandle (o.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// This static is resolved once for the type and serves the class handle, the managed type
		/// and the instance-creation calls above.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members =  new global::Android.Runtime.XAPeerMembers ("com/solretec/mobileengage/BuildConfig", typeof (global::Com.Solretec.Mobileengage.BuildConfig));
	}
}
