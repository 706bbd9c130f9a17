/*
 * Lets managed code create a Java configuration loader and ask it for a config builder, given an
 * Android Application and a string naming a shared-preference source. Every member goes through
 * the shared _members table, which finds the Java class and caches method lookups by name and JNI
 * signature. The public constructor creates the Java object first. LoadConfigFromSharedPref then
 * turns its arguments into JNI values, calls the Java method nonvirtually and wraps the Java
 * builder it gets back as a managed SolretecConfig.Builder.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Android.Runtime;
using Java.Interop;

namespace Com.Solretec.Config {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.solretec.config']/class[@name='ConfigLoader']"
	[global::Android.Runtime.Register ("com/solretec/config/ConfigLoader", DoNotGenerateAcw=true)]
	public sealed class ConfigLoader : global::Java.Lang.Object {


		/// <summary>
		/// JNI class handle for com/solretec/config/ConfigLoader, read from _members; the new
		/// modifier hides the base member of the same name.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2038:RequiresDynamicCode", Justification = "Implementing interface members is fundamentally requires dynamic casting, see 'IJavaPeerable.JniPeerMembers'.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL3050:RequiresDynamicCode", Justification = "account for fully functional types in MCW bindings")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// The base Java.Lang.Object sends constructor and method calls through this table, so
			// returning this class's own _members ties every invocation to the ConfigLoader Java
			// class.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// Reports this binding's Java class to the base class, from the same peer type as
			// class_ref.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2038:RequiresDynamicCode", Justification = "Implementing interface members is fundamentally requires dynamic casting, see 'IJavaPeerable.JniPeerMembers'.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL3050:RequiresDynamicCode", Justification = "account for fully functional types in MCW bindings")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			// Reports ConfigLoader as the managed type paired with the Java class.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists; transfer says whether
		/// this wrapper takes over the reference it is given.
		/// </summary>
		internal ConfigLoader (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Static and shared by every instance; InstanceMethods caches method IDs under keys shaped
		/// "name.(args)return", so each signature is looked up once.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/solretec/config/ConfigLoader", typeof (ConfigLoader));

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "The native constructor is preserved for any newly introduced constructors, " +
			"Marshalers should call those constructors and not this one.")]
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.solretec.config']/class[@name='ConfigLoader']/constructor[@name='ConfigLoader' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe ConfigLoader () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call with IntPtr.Zero leaves Handle empty for a plain managed new; a
			// non-zero Handle here means a Java object is already bound, and creating a second one
			// would replace it.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			// Start allocates the Java object for the runtime type. SetHandle must run before
			// Finish, because Finish runs the Java "()V" constructor on the handle this wrapper
			// now owns.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.config']/class[@name='ConfigLoader']/method[@name='loadConfigFromSharedPref' and count(parameter)=2 and parameter[1][@type='android.app.Application'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("loadConfigFromSharedPref", "(Landroid/app/Application;Ljava/lang/String;)Lcom/solretec/config/SolretecConfig$Builder;", "")]
		public unsafe global::Com.Solretec.Config.SolretecConfig.Builder LoadConfigFromSharedPref (global::Android.App.Application application, string sharedPreferenceSource)
		{
			// The Java string is a local reference owned by this method and deleted in finally, so
			// repeated calls do not fill the JNI local reference table.
			IntPtr native_sharedPreferenceSource = JNIEnv.NewString (sharedPreferenceSource);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null application is passed as IntPtr.Zero, which Java receives as null;
				// otherwise the wrapper's existing handle is passed.
				__args [0] = new JniArgumentValue ((application == null) ? IntPtr.Zero : ((global::Java.Lang.Object) application).Handle);
				__args [1] = new JniArgumentValue (native_sharedPreferenceSource);
				// The nonvirtual call runs exactly the Java method this key names: one Application
				// and one String argument, returning a SolretecConfig$Builder.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("loadConfigFromSharedPref.(Landroid/app/Application;Ljava/lang/String;)Lcom/solretec/config/SolretecConfig$Builder;", this, __args);
				// TransferLocalRef gives the returned local reference to the new wrapper, which
				// then owns it.
				return global::Java.Lang.Object.GetObject<global::Com.Solretec.Config.SolretecConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_sharedPreferenceSource);
				// Keeps the application wrapper reachable until the Java call has returned, so its
				// handle cannot be released while Java is still using it.
				GC.KeepAlive (application);
			}
		}

	}
}
