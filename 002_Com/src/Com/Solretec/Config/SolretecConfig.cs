/*
 * Lets managed code use a Java configuration object and its nested Builder. A caller creates a
 * Builder and chains setters, each of which passes one value to the Java builder and returns the
 * builder Java hands back. Build then yields a SolretecConfig, whose properties read values back
 * through Java getters. Each class keeps a static _members table for its own JNI class name and
 * makes every call nonvirtually by a "name.(args)return" key. Java references created for
 * arguments are deleted in finally, and wrapped arguments are kept alive with GC.KeepAlive until
 * the call returns.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Android.Runtime;
using Java.Interop;

namespace Com.Solretec.Config {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.solretec.config']/class[@name='SolretecConfig']"
	[global::Android.Runtime.Register ("com/solretec/config/SolretecConfig", DoNotGenerateAcw=true)]
	public sealed class SolretecConfig : global::Java.Lang.Object {


		/// <summary>
		/// JNI class handle for com/solretec/config/SolretecConfig, looked up through _members.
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
			// Base Java.Lang.Object calls go through this table, so each one reaches the Java
			// class this wrapper is registered for.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// Java class reported to the base class, from the same peer type as class_ref.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2038:RequiresDynamicCode", Justification = "Implementing interface members is fundamentally requires dynamic casting, see 'IJavaPeerable.JniPeerMembers'.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL3050:RequiresDynamicCode", Justification = "account for fully functional types in MCW bindings")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			// Managed type paired with the Java class.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The class has no public constructor, so instances come from wrapping an existing Java
		/// object, such as the one Builder.Build returns.
		/// </summary>
		internal SolretecConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Static per type, shared by every SolretecConfig wrapper and separate from Builder's own
		/// table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/solretec/config/SolretecConfig", typeof (SolretecConfig));

		public unsafe global::Android.App.Application Application {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.config']/class[@name='SolretecConfig']/method[@name='getApplication' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getApplication", "()Landroid/app/Application;", "")]
			get {
				// Each property read is a new Java call; nothing is cached on the managed side, so
				// reading a property twice crosses JNI twice.
				const string __id = "getApplication.()Landroid/app/Application;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// The returned local reference is handed to the Application wrapper; a Java null
				// comes back as null.
				return global::Java.Lang.Object.GetObject<global::Android.App.Application> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe string? ApplicationCode {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.config']/class[@name='SolretecConfig']/method[@name='getApplicationCode' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getApplicationCode", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getApplicationCode.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// GetString builds a managed string from the Java one and, because of
				// TransferLocalRef, takes over the local reference; a Java null gives null.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe bool AutomaticPushTokenSendingEnabled {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.config']/class[@name='SolretecConfig']/method[@name='getAutomaticPushTokenSendingEnabled' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getAutomaticPushTokenSendingEnabled", "()Z", "")]
			get {
				const string __id = "getAutomaticPushTokenSendingEnabled.()Z";
				// The descriptor "Z" marks a Java boolean result, so the value comes back directly
				// as bool with no reference to release.
				var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		public unsafe string? MerchantId {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.config']/class[@name='SolretecConfig']/method[@name='getMerchantId' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getMerchantId", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getMerchantId.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// Same conversion as ApplicationCode: one Java call, then a managed string or
				// null.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe IList<string?>? SharedPackageNames {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.config']/class[@name='SolretecConfig']/method[@name='getSharedPackageNames' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getSharedPackageNames", "()Ljava/util/List;", "")]
			get {
				const string __id = "getSharedPackageNames.()Ljava/util/List;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// FromJniHandle turns the returned Java List into a managed IList<string?> and
				// takes over its local reference.
				return global::Android.Runtime.JavaList<string?>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe string? SharedSecret {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.config']/class[@name='SolretecConfig']/method[@name='getSharedSecret' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getSharedSecret", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getSharedSecret.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// Read through Java on every access, with the same string conversion as the other
				// string properties.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe bool VerboseConsoleLoggingEnabled {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.config']/class[@name='SolretecConfig']/method[@name='getVerboseConsoleLoggingEnabled' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getVerboseConsoleLoggingEnabled", "()Z", "")]
			get {
				const string __id = "getVerboseConsoleLoggingEnabled.()Z";
				var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
				// Boolean read straight from the Java getter, like
				// AutomaticPushTokenSendingEnabled.
				return __rm;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.config']/class[@name='SolretecConfig']/method[@name='component1' and count(parameter)=0]"
		[global::Android.Runtime.Register ("component1", "()Landroid/app/Application;", "")]
		public unsafe global::Android.App.Application Component1 ()
		{
			// The ComponentN methods call the Java methods component1, component2, and so on, and
			// return the types their descriptors give. This one returns an Application through its
			// own Java method, separate from the Application property.
			const string __id = "component1.()Landroid/app/Application;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Android.App.Application> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.config']/class[@name='SolretecConfig']/method[@name='component2' and count(parameter)=0]"
		[global::Android.Runtime.Register ("component2", "()Ljava/lang/String;", "")]
		public unsafe string Component2 ()
		{
			const string __id = "component2.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			// No arguments are passed, so the argument pointer is null; the Java string result is
			// turned into a managed string.
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.config']/class[@name='SolretecConfig']/method[@name='component3' and count(parameter)=0]"
		[global::Android.Runtime.Register ("component3", "()Ljava/lang/String;", "")]
		public unsafe string Component3 ()
		{
			const string __id = "component3.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			// Same pattern as Component2: a string-returning Java method with no arguments.
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.config']/class[@name='SolretecConfig']/method[@name='component5' and count(parameter)=0]"
		[global::Android.Runtime.Register ("component5", "()Z", "")]
		public unsafe bool Component5 ()
		{
			const string __id = "component5.()Z";
			var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			// "Z" descriptor, so the Java boolean is returned as is.
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.config']/class[@name='SolretecConfig']/method[@name='component6' and count(parameter)=0]"
		[global::Android.Runtime.Register ("component6", "()Ljava/util/List;", "")]
		public unsafe IList<string?> Component6 ()
		{
			const string __id = "component6.()Ljava/util/List;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			// The Java List result is turned into a managed IList<string?> that takes over the
			// local reference.
			return global::Android.Runtime.JavaList<string?>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.config']/class[@name='SolretecConfig']/method[@name='component7' and count(parameter)=0]"
		[global::Android.Runtime.Register ("component7", "()Ljava/lang/String;", "")]
		public unsafe string Component7 ()
		{
			const string __id = "component7.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			// String result converted with GetString, like Component2 and Component3.
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.config']/class[@name='SolretecConfig']/method[@name='component8' and count(parameter)=0]"
		[global::Android.Runtime.Register ("component8", "()Z", "")]
		public unsafe bool Component8 ()
		{
			const string __id = "component8.()Z";
			var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			// Boolean result returned directly from the nonvirtual call.
			return __rm;
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.solretec.config']/class[@name='SolretecConfig.Builder']"
		[global::Android.Runtime.Register ("com/solretec/config/SolretecConfig$Builder", DoNotGenerateAcw=true)]
		public sealed class Builder : global::Java.Lang.Object {


			/// <summary>
			/// JNI class handle for the nested Java class; "$" in
			/// com/solretec/config/SolretecConfig$Builder is JNI's way of naming a nested class.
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
				// Builder's own member table, so its calls reach the nested Java class and not
				// SolretecConfig.
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override IntPtr ThresholdClass {
				// Java class of the builder, reported to the base class.
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2038:RequiresDynamicCode", Justification = "Implementing interface members is fundamentally requires dynamic casting, see 'IJavaPeerable.JniPeerMembers'.")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL3050:RequiresDynamicCode", Justification = "account for fully functional types in MCW bindings")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override global::System.Type ThresholdType {
				// Managed type paired with the Java builder class.
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Used when a Java builder already exists, such as the one each setter returns, so it
			/// can be wrapped without creating a new Java object.
			/// </summary>
			internal Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Static table for the builder class, keyed by its nested JNI name and shared by every
			/// Builder wrapper.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/solretec/config/SolretecConfig$Builder", typeof (Builder));

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "The native constructor is preserved for any newly introduced constructors, " +
				"Marshalers should call those constructors and not this one.")]
			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.solretec.config']/class[@name='SolretecConfig.Builder']/constructor[@name='SolretecConfig.Builder' and count(parameter)=0]"
			[global::Android.Runtime.Register (".ctor", "()V", "")]
			public unsafe Builder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// A non-zero Handle means a Java builder is already bound to this wrapper, so no
				// second one is created.
				if (Handle != IntPtr.Zero)
					return;

				const string __id = "()V";
				// Start allocates the Java builder and SetHandle takes over its local reference;
				// only then can Finish run the Java "()V" constructor on it.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.config']/class[@name='SolretecConfig.Builder']/method[@name='application' and count(parameter)=1 and parameter[1][@type='android.app.Application']]"
			[global::Android.Runtime.Register ("application", "(Landroid/app/Application;)Lcom/solretec/config/SolretecConfig$Builder;", "")]
			public unsafe global::Com.Solretec.Config.SolretecConfig.Builder Application (global::Android.App.Application application)
			{
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null application is passed as Java null; otherwise the wrapper's existing
					// handle is passed.
					__args [0] = new JniArgumentValue ((application == null) ? IntPtr.Zero : ((global::Java.Lang.Object) application).Handle);
					// The nonvirtual call runs the Java application method that takes one
					// Application and returns a builder.
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("application.(Landroid/app/Application;)Lcom/solretec/config/SolretecConfig$Builder;", this, __args);
					// Chained calls continue on whatever builder Java returns, wrapped here and
					// owning the returned local reference.
					return global::Java.Lang.Object.GetObject<global::Com.Solretec.Config.SolretecConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Keeps the application wrapper reachable until Java has finished with its
					// handle.
					GC.KeepAlive (application);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.config']/class[@name='SolretecConfig.Builder']/method[@name='applicationCode' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[global::Android.Runtime.Register ("applicationCode", "(Ljava/lang/String;)Lcom/solretec/config/SolretecConfig$Builder;", "")]
			public unsafe global::Com.Solretec.Config.SolretecConfig.Builder ApplicationCode (string mobileEngageApplicationCode)
			{
				// Turns the managed string into a Java string local reference, owned by this
				// method until finally deletes it.
				IntPtr native_mobileEngageApplicationCode = JNIEnv.NewString (mobileEngageApplicationCode);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_mobileEngageApplicationCode);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("applicationCode.(Ljava/lang/String;)Lcom/solretec/config/SolretecConfig$Builder;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Solretec.Config.SolretecConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Deleting here keeps the local reference table from growing over long chains
					// of setter calls.
					JNIEnv.DeleteLocalRef (native_mobileEngageApplicationCode);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.config']/class[@name='SolretecConfig.Builder']/method[@name='build' and count(parameter)=0]"
			[global::Android.Runtime.Register ("build", "()Lcom/solretec/config/SolretecConfig;", "")]
			public unsafe global::Com.Solretec.Config.SolretecConfig Build ()
			{
				// Takes no arguments; the Java build method works from whatever state earlier
				// setter calls left on this builder.
				const string __id = "build.()Lcom/solretec/config/SolretecConfig;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// The Java result is wrapped as a SolretecConfig, whose properties then read their
				// values through Java getters.
				return global::Java.Lang.Object.GetObject<global::Com.Solretec.Config.SolretecConfig> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.config']/class[@name='SolretecConfig.Builder']/method[@name='disableAutomaticPushTokenSending' and count(parameter)=0]"
			[global::Android.Runtime.Register ("disableAutomaticPushTokenSending", "()Lcom/solretec/config/SolretecConfig$Builder;", "")]
			public unsafe global::Com.Solretec.Config.SolretecConfig.Builder DisableAutomaticPushTokenSending ()
			{
				// A parameterless switch on the Java builder; no argument array is passed, and the
				// returned builder is wrapped for chaining.
				const string __id = "disableAutomaticPushTokenSending.()Lcom/solretec/config/SolretecConfig$Builder;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Solretec.Config.SolretecConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.config']/class[@name='SolretecConfig.Builder']/method[@name='enableVerboseConsoleLogging' and count(parameter)=0]"
			[global::Android.Runtime.Register ("enableVerboseConsoleLogging", "()Lcom/solretec/config/SolretecConfig$Builder;", "")]
			public unsafe global::Com.Solretec.Config.SolretecConfig.Builder EnableVerboseConsoleLogging ()
			{
				// Same pattern as DisableAutomaticPushTokenSending: no arguments, and a builder
				// comes back for chaining.
				const string __id = "enableVerboseConsoleLogging.()Lcom/solretec/config/SolretecConfig$Builder;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Solretec.Config.SolretecConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.config']/class[@name='SolretecConfig.Builder']/method[@name='from' and count(parameter)=1 and parameter[1][@type='com.solretec.config.SolretecConfig']]"
			[global::Android.Runtime.Register ("from", "(Lcom/solretec/config/SolretecConfig;)Lcom/solretec/config/SolretecConfig$Builder;", "")]
			public unsafe global::Com.Solretec.Config.SolretecConfig.Builder From (global::Com.Solretec.Config.SolretecConfig baseConfig)
			{
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// baseConfig's existing handle is passed, or Java null when it is null; no new
					// reference is created, so none is deleted afterward.
					__args [0] = new JniArgumentValue ((baseConfig == null) ? IntPtr.Zero : ((global::Java.Lang.Object) baseConfig).Handle);
					// Passes an existing config to the Java from method, which takes one
					// SolretecConfig and returns a builder.
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("from.(Lcom/solretec/config/SolretecConfig;)Lcom/solretec/config/SolretecConfig$Builder;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Solretec.Config.SolretecConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Keeps baseConfig reachable so its handle stays valid for the whole Java
					// call.
					GC.KeepAlive (baseConfig);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.config']/class[@name='SolretecConfig.Builder']/method[@name='merchantId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[global::Android.Runtime.Register ("merchantId", "(Ljava/lang/String;)Lcom/solretec/config/SolretecConfig$Builder;", "")]
			public unsafe global::Com.Solretec.Config.SolretecConfig.Builder MerchantId (string predictMerchantId)
			{
				// Java string for the merchant id, a local reference released in finally.
				IntPtr native_predictMerchantId = JNIEnv.NewString (predictMerchantId);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_predictMerchantId);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("merchantId.(Ljava/lang/String;)Lcom/solretec/config/SolretecConfig$Builder;", this, __args);
					// The wrapped builder Java returns is the value handed back for chaining.
					return global::Java.Lang.Object.GetObject<global::Com.Solretec.Config.SolretecConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Released even if the Java call throws, since finally always runs.
					JNIEnv.DeleteLocalRef (native_predictMerchantId);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.config']/class[@name='SolretecConfig.Builder']/method[@name='sharedPackageNames' and count(parameter)=1 and parameter[1][@type='java.util.List']]"
			[global::Android.Runtime.Register ("sharedPackageNames", "(Ljava/util/List;)Lcom/solretec/config/SolretecConfig$Builder;", "")]
			public unsafe global::Com.Solretec.Config.SolretecConfig.Builder SharedPackageNames (IList<string?>? sharedPackageNames)
			{
				// ToLocalJniHandle turns the managed list into a Java List local reference, which
				// must be deleted after the call.
				IntPtr native_sharedPackageNames = global::Android.Runtime.JavaList<string?>.ToLocalJniHandle (sharedPackageNames);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_sharedPackageNames);
					// The descriptor takes a raw java.util.List and returns the builder.
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("sharedPackageNames.(Ljava/util/List;)Lcom/solretec/config/SolretecConfig$Builder;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Solretec.Config.SolretecConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Deletes only the Java List reference made for this call; the managed list is
					// left as it is.
					JNIEnv.DeleteLocalRef (native_sharedPackageNames);
					// Keeps the managed list reachable until the Java call has returned.
					GC.KeepAlive (sharedPackageNames);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.config']/class[@name='SolretecConfig.Builder']/method[@name='sharedSecret' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[global::Android.Runtime.Register ("sharedSecret", "(Ljava/lang/String;)Lcom/solretec/config/SolretecConfig$Builder;", "")]
			public unsafe global::Com.Solretec.Config.SolretecConfig.Builder SharedSecret (string? sharedSecret)
			{
				// sharedSecret is declared nullable; NewString turns it into a Java string local
				// reference that this method owns.
				IntPtr native_sharedSecret = JNIEnv.NewString (sharedSecret);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_sharedSecret);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("sharedSecret.(Ljava/lang/String;)Lcom/solretec/config/SolretecConfig$Builder;", this, __args);
					// As with the other setters, the returned builder owns the returned local
					// reference.
					return global::Java.Lang.Object.GetObject<global::Com.Solretec.Config.SolretecConfig.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Released in finally, so an exception from the Java call does not leave the
					// local reference behind.
					JNIEnv.DeleteLocalRef (native_sharedSecret);
				}
			}

		}
	}
}
