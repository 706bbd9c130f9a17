#pragma warning disable CA1416, CA1418, CS0626

namespace Com.Solretec.Inner;

/// <c>com.solretec.inner.BuildConfig</c>
/// <remarks>
///   <para>Fields</para>
///   <list type="bullet">
///     <item>
///       <term><c>public static final java.lang.String BUILD_TYPE</c></term>
///       <description>
///         <para>Value: <c>"release"</c></para>
///       </description>
///     </item>
///     <item>
///       <term><c>public static final boolean DEBUG</c></term>
///       <description>
///         <para>Value: <c>false</c></para>
///       </description>
///     </item>
///     <item>
///       <term><c>public static final java.lang.String LIBRARY_PACKAGE_NAME</c></term>
///       <description>
///         <para>Value: <c>"com.solretec.inner"</c></para>
///       </description>
///     </item>
///     <item>
///       <term><c>public static final int VERSION_CODE</c></term>
///       <description>
///         <para>Value: <c>166950520</c></para>
///       </description>
///     </item>
///     <item>
///       <term><c>public static final java.lang.String VERSION_NAME</c></term>
///       <description>
///         <para>Value: <c>"3.3.1"</c></para>
///       </description>
///     </item>
///   </list>
///   <para>Java documentation for <c>com.solretec.inner.BuildConfig</c>.</para>
/// </remarks>
[global::Android.Runtime.Register("com/solretec/inner/BuildConfig", DoNotGenerateAcw = true)]
public sealed class BuildConfig : global::Java.Lang.Object {
	/// <java-name>
	/// BUILD_TYPE
	/// </java-name>
	[global::Android.Runtime.Register ("BUILD_TYPE")]
	public const string BuildType = (string) "release";

	/// <java-name>
	/// DEBUG
	/// </java-name>
	[global::Android.Runtime.Register ("DEBUG")]
	public const bool Debug = (bool) false;

	/// <java-name>
	/// LIBRARY_PACKAGE_NAME
	/// </java-name>
	[global::Android.Runtime.Register ("LIBRARY_PACKAGE_NAME")]
	public const string LibraryPackageName = (string) "com.solretec.inner";

	/// <java-name>
	/// VERSION_CODE
	/// </java-name>
	[global::Android.Runtime.Register ("VERSION_CODE")]
	public const int VersionCode = (int) 166950520;

	/// <java-name>
	/// VERSION_NAME
	/// </java-name>
	[global::Android.Runtime.Register ("VERSION_NAME")]
	public const string VersionName = (string) "3.3.1";

	internal static new nint class_ref {
		get => _members.JniPeerType.PeerReference.Handle;
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get => _members;
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
	protected override nint ThresholdClass {
		get => _members.JniPeerType.PeerReference.Handle;
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
	protected override global::System.Type ThresholdType {
		get => _members.ManagedPeerType;
	}

	/// <summary>
	/// Wraps an existing Java reference. The transfer value decides who releases that reference.
	/// </summary>
	internal BuildConfig (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer)
		: base (javaReference, transfer)
	{
	}

	/// <summary>
	/// Creates a new Java object through the no-argument Java constructor. The base call starts
	/// with no handle so that this body decides whether a Java object is needed.
	/// </summary>
	[global::Android.Runtime.Register (".ctor", "()V", "")]
	public unsafe BuildConfig ()
		: base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
	{
		const string signature = "()V";

		// A handle already attached here means a Java object exists for this peer, so creating a
		// second one is skipped.
		if (Handle != global::System.IntPtr.Zero)
			return;

		// The steps must run in this order. The Java object is allocated first, the handle is
		// bound to this peer, and only then does the Java constructor run.
		var reference = _members.InstanceMethods.StartCreateInstance (signature, GetType (), null);
		// TransferLocalRef hands the local JNI reference to this peer, which then owns releasing
		// it.
		SetHandle (reference.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		_members.InstanceMethods.FinishCreateInstance (signature, this, null);
	}

	/// <summary>
	/// The JNI name must match the Register attribute on the class. Every handle and type property
	/// reads from this one instance.
	/// </summary>
	static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/solretec/inner/BuildConfig", typeof (BuildConfig));
}
