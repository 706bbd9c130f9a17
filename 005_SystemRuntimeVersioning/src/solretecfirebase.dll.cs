/*
 * Declares a compile-time-only platform attribute, a package registration stub, and a sealed
 * Android wrapper that lets C# use a Java singleton's string property and message check. Every
 * wrapper member goes through the shared static _members table, which pairs the Java class path
 * with the managed type and makes JNI calls by method name and signature. Callers get the wrapper
 * from Instance and then use its members. Each managed argument is turned into a JNI local
 * reference, and that reference is released in a finally block after the call.
 */
namespace System.Runtime.Versioning
{
	/// <summary>
	/// Because of Conditional("NEVER"), the compiler drops every use of this attribute unless a
	/// NEVER symbol is defined, so it exists only in the source and not in the metadata.
	/// </summary>
	[global::System.AttributeUsage (global::System.AttributeTargets.Assembly | global::System.AttributeTargets.Module | global::System.AttributeTargets.Class
	     | global::System.AttributeTargets.Struct | global::System.AttributeTargets.Constructor | global::System.AttributeTargets.Method
	     | global::System.AttributeTargets.Property | global::System.AttributeTargets.Event,
		AllowMultiple = true, Inherited = false)]
	[global::System.Diagnostics.Conditional ("NEVER")]
	internal sealed class SupportedOSPlatformAttribute : global::System.Attribute
	{
		public SupportedOSPlatformAttribute (string platformName)
		{
		}
	}
}
namespace Java.Interop
{
	internal class __TypeRegistrations
	{
		public static void RegisterPackages ()
		{
			// Both arrays are empty, so this call registers no package prefixes and no type-lookup
			// converters.
			global::Java.Interop.TypeManager.RegisterPackages (new string[] {  }, new global::System.Converter<string, global::System.Type>[] {  });
		}

		/// <summary>
		/// Maps a Java type name to a managed type name through the mapping array, then resolves it
		/// by name; if there is no mapping, it returns null before GetType is called.
		/// </summary>
		static global::System.Type Lookup (string[] mappings, string javaType)
		{
			var type = global::Java.Interop.TypeManager.LookupTypeMapping (mappings, javaType);
			if (type == null) return null;
			return global::System.Type.GetType (type);
		}
	}
}
namespace Com.Solretec.Service
{
	[global::Android.Runtime.Register ("com/solretec/service/SolretecFirebaseMessagingServiceUtils", DoNotGenerateAcw = true)]
	public sealed class SolretecFirebaseMessagingServiceUtils : global::Java.Lang.Object
	{
		[global::Android.Runtime.Register ("INSTANCE")]
		public static global::Com.Solretec.Service.SolretecFirebaseMessagingServiceUtils Instance {
			get {
				// Reads the Java static field by its name and descriptor, then wraps the returned
				// handle. TransferLocalRef hands the local reference to the wrapper, so this
				// getter does not delete it.
				return global::Java.Lang.Object.GetObject<global::Com.Solretec.Service.SolretecFirebaseMessagingServiceUtils> (_members.StaticFields.GetObjectValue ("INSTANCE.Lcom/solretec/service/SolretecFirebaseMessagingServiceUtils;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Gives the same class handle as ThresholdClass, both taken from the peer type in
		/// _members.
		/// </summary>
		internal static new nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override nint ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java object; transfer says whether the wrapper
		/// takes over javaReference or copies it.
		/// </summary>
		internal SolretecFirebaseMessagingServiceUtils (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Built once per type; each getter, setter and method below looks up its JNI member
		/// through this object by a "name.signature" key.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/solretec/service/SolretecFirebaseMessagingServiceUtils", typeof (global::Com.Solretec.Service.SolretecFirebaseMessagingServiceUtils));
		public unsafe string MESSAGE_FILTER {
			// Metadata.xml XPath method reference: path="/package[@name='com.solretec.service']/class[@name='SolretecFirebaseMessagingServiceUtils']/method[@name='getMESSAGE_FILTER' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getMESSAGE_FILTER", "()Ljava/lang/String;", "")]
			get {
				// The getter is called nonvirtually, so a Java subclass override would not be
				// used; the returned string's local reference is given to GetString, which
				// releases it.
				return global::Android.Runtime.JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getMESSAGE_FILTER.()Ljava/lang/String;", this, null).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/package[@name='com.solretec.service']/class[@name='SolretecFirebaseMessagingServiceUtils']/method[@name='setMESSAGE_FILTER' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[global::Android.Runtime.Register ("setMESSAGE_FILTER", "(Ljava/lang/String;)V", "")]
			set {
				// NewString creates a Java string local reference, and the finally block deletes
				// it even if the call throws.
				nint native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					// One stack slot holds the single String argument.
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					__args [0] = new global::Java.Interop.JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setMESSAGE_FILTER.(Ljava/lang/String;)V", this, __args);
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/package[@name='com.solretec.service']/class[@name='SolretecFirebaseMessagingServiceUtils']/method[@name='isMobileEngageMessage' and count(parameter)=1 and parameter[1][@type='java.util.Map']]"
		[global::Android.Runtime.Register ("isMobileEngageMessage", "(Ljava/util/Map;)Z", "")]
		public unsafe bool IsMobileEngageMessage (global::System.Collections.Generic.IDictionary<string, string> remoteMessageData)
		{
			// Copies the dictionary into a Java Map and gets a local handle to it, which the
			// finally block deletes.
			nint native_remoteMessageData = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (remoteMessageData);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_remoteMessageData);
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("isMobileEngageMessage.(Ljava/util/Map;)Z", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_remoteMessageData);
				// Keeps remoteMessageData reachable until the Java call has returned.
				global::System.GC.KeepAlive (remoteMessageData);
			}
		}

	}
}
