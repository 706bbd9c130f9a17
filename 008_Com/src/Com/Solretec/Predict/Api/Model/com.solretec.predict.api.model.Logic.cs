/*
 * Wraps a Java object that implements the Logic interface so managed code can read its name, its
 * string-to-string data map and its list of variant strings through ILogic. The constructor checks
 * the handle's type and keeps a global reference to the object's runtime class, against which each
 * getter resolves and caches its Java method ID on first use. The Data and Variants getters turn
 * the returned java.util.Map and java.util.List handles into managed dictionary and list wrappers,
 * and the n_ callbacks turn a managed ILogic's collections back into Java local handles when Java
 * calls into it. Dispose releases the class reference.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Solretec.Predict.Api.Model {
	/// <summary>
	/// Binds the Java interface com/solretec/predict/api/model/Logic for use as ILogic from managed
	/// code.
	/// </summary>
	[global::Android.Runtime.Register ("com/solretec/predict/api/model/Logic", DoNotGenerateAcw=true)]
	internal class ILogicInvoker : global::Java.Lang.Object, global::Com.Solretec.Predict.Api.Model.ILogic {
		/// <summary>
		/// Peer-member table keyed by the Java interface name; java_class_ref and JniPeerMembers
		/// both read from it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/solretec/predict/api/model/Logic", typeof (ILogicInvoker));

		static IntPtr java_class_ref {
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
			// Returns the concrete runtime class captured in the constructor; it is zero after
			// Dispose.
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the wrapped object's class, owned by this instance and freed in
		/// Dispose; every method ID below is resolved against it.
		/// </summary>
		IntPtr class_ref;

		public static global::Com.Solretec.Predict.Api.Model.ILogic? GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Solretec.Predict.Api.Model.ILogic> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Checked before the base constructor takes the handle, so an object not implementing
			// Logic is rejected with InvalidCastException.
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new global::System.InvalidCastException ("Unable to convert instance of type '" + global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle) + "' to type 'com.solretec.predict.api.model.Logic'.");
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Guarded and reset so a repeated Dispose does not delete the global reference a
			// second time.
			if (class_ref != IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ILogicInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The local class reference is promoted to a global one so it stays valid across JNI
			// frames, then released.
			IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (Handle);
			class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_getData;
#pragma warning disable 0169
		static Delegate GetGetDataHandler ()
		{
			// Creates the delegate for n_GetData once and returns the cached instance on later
			// calls.
			if (cb_getData == null)
				cb_getData = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetData);
			return cb_getData;
		}

		static IntPtr n_GetData (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer: the Java caller keeps its reference to native__this.
			global::Com.Solretec.Predict.Api.Model.ILogic __this = global::Java.Lang.Object.GetObject<global::Com.Solretec.Predict.Api.Model.ILogic> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Converts the managed dictionary into a local Java handle that is returned to the
			// Java caller.
			return (IntPtr)global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (__this.Data);
		}
#pragma warning restore 0169

		IntPtr id_getData;
		public unsafe global::System.Collections.Generic.IDictionary<string, string>? Data {
			get {
				// "()Ljava/util/Map;" is the JNI signature for no arguments returning a Map; the
				// ID is cached after the first lookup.
				if (id_getData == IntPtr.Zero)
					id_getData = JNIEnv.GetMethodID (class_ref, "getData", "()Ljava/util/Map;");
				// TransferLocalRef hands the call's local reference to the dictionary wrapper; the
				// property type is nullable, so callers must handle a null map.
				return global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getData), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getLogicName;
#pragma warning disable 0169
		static Delegate GetGetLogicNameHandler ()
		{
			if (cb_getLogicName == null)
				cb_getLogicName = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLogicName);
			return cb_getLogicName;
		}

		static IntPtr n_GetLogicName (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Solretec.Predict.Api.Model.ILogic __this = global::Java.Lang.Object.GetObject<global::Com.Solretec.Predict.Api.Model.ILogic> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// NewString turns the managed name into a local Java string for the Java caller.
			return global::Android.Runtime.JNIEnv.NewString (__this.LogicName);
		}
#pragma warning restore 0169

		IntPtr id_getLogicName;
		public unsafe string LogicName {
			get {
				if (id_getLogicName == IntPtr.Zero)
					id_getLogicName = JNIEnv.GetMethodID (class_ref, "getLogicName", "()Ljava/lang/String;");
				// TransferLocalRef lets GetString release the returned local reference once the
				// string is read.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getLogicName), JniHandleOwnership.TransferLocalRef)!;
			}
		}

		static Delegate cb_getVariants;
#pragma warning disable 0169
		static Delegate GetGetVariantsHandler ()
		{
			if (cb_getVariants == null)
				cb_getVariants = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetVariants);
			return cb_getVariants;
		}

		static IntPtr n_GetVariants (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Solretec.Predict.Api.Model.ILogic __this = global::Java.Lang.Object.GetObject<global::Com.Solretec.Predict.Api.Model.ILogic> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Converts the managed list into a local Java handle that is returned as the result of
			// getVariants.
			return (IntPtr)global::Android.Runtime.JavaList<string>.ToLocalJniHandle (__this.Variants);
		}
#pragma warning restore 0169

		IntPtr id_getVariants;
		public unsafe global::System.Collections.Generic.IList<string>? Variants {
			get {
				if (id_getVariants == IntPtr.Zero)
					id_getVariants = JNIEnv.GetMethodID (class_ref, "getVariants", "()Ljava/util/List;");
				// "()Ljava/util/List;" returns a List; TransferLocalRef hands the reference to the
				// list wrapper, and the nullable type means a null list must be expected.
				return global::Android.Runtime.JavaList<string>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getVariants), JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
#pragma warning restore 1591
