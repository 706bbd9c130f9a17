/*
 * Binds the Java package com/solretec/predict to managed types so .NET code and Java code can call
 * each other through JNI. A registration class maps the Java name PredictInternal$DefaultImpls to
 * its managed type when the runtime first looks it up. The invoker wraps any Java object that
 * implements PredictInternal. It checks the instance type, keeps a global reference to the
 * object's class and resolves method IDs on first use. It turns strings and maps into JNI local
 * references that it deletes after each call, while its static n_ callbacks route Java calls back
 * into managed implementations. DefaultPredictInternal reaches the same Java methods through its
 * JniPeerMembers, with try/finally cleanup.
 */
using Android.Runtime;
using Java.Interop;

namespace System.Runtime.Versioning {
	/// <summary>
	/// Because the attribute class is marked Conditional("NEVER"), the compiler drops each use of
	/// it unless a NEVER symbol is defined where it is used. Platform annotations therefore compile
	/// but leave no metadata in the assembly.
	/// </summary>
	[global::System.Diagnostics.Conditional ("NEVER")]
	[global::System.AttributeUsage ((global::System.AttributeTargets) (global::System.AttributeTargets.Assembly | global::System.AttributeTargets.Module | global::System.AttributeTargets.Class | global::System.AttributeTargets.Struct | global::System.AttributeTargets.Constructor | global::System.AttributeTargets.Method | global::System.AttributeTargets.Property | global::System.AttributeTargets.Event), AllowMultiple = true, Inherited = false)]
	internal sealed class SupportedOSPlatformAttribute : global::System.Attribute {
		/// <summary>
		/// The platform name is accepted and ignored; the attribute holds no state, since its uses
		/// are stripped at compile time anyway.
		/// </summary>
		public SupportedOSPlatformAttribute (string platformName)
		{
		}
	}

}

namespace Java.Interop {
	/// <summary>
	/// Holds the lookup table for this package and the single registration call that installs the
	/// lookup delegate for it.
	/// </summary>
	internal class __TypeRegistrations {
		/// <summary>
		/// Stays null until the first lookup, which fills it. Each entry has the form
		/// "javaName:managedName", with a colon separating the Java class path from the managed
		/// type name.
		/// </summary>
		static string[] package_com_solretec_predict_mappings;

		/// <summary>
		/// Must run before the runtime resolves any Java class in com/solretec/predict to a managed
		/// peer, or lookups for those names will not reach lookup_com_solretec_predict_package.
		/// </summary>
		public static void RegisterPackages ()
		{
			// Registers the package prefix with its lookup delegate so the runtime can map Java
			// classes in com/solretec/predict to managed types on demand.
			TypeManager.RegisterPackages (
					new string[] {
						"com/solretec/predict",
					},
					new global::System.Converter<string, global::System.Type>[] {
						lookup_com_solretec_predict_package,
					});
		}

		/// <summary>
		/// Returns null in two cases: when javaType has no entry in mappings, and when Type.GetType
		/// cannot resolve the managed name it finds, since the one-argument overload returns null
		/// rather than throwing.
		/// </summary>
		static global::System.Type Lookup (string[] mappings, string javaType)
		{
			// Matches javaType against the entries. With the single entry here,
			// "com/solretec/predict/PredictInternal$DefaultImpls" gives
			// "Com.Solretec.Predict.PredictInternalDefaultImpls", and any other class name gives
			// null.
			var managedType = TypeManager.LookupTypeMapping (mappings, javaType);
			if (managedType == null)
				return null;
			return global::System.Type.GetType (managedType);
		}

		/// <summary>
		/// This delegate is the one RegisterPackages hands to TypeManager, so klass is a Java class
		/// name in slash form.
		/// </summary>
		static global::System.Type lookup_com_solretec_predict_package (string klass)
		{
			// Builds the table lazily on the first call and takes no lock, so concurrent first
			// calls may each build and assign their own identical array.
			if (package_com_solretec_predict_mappings == null) {
				package_com_solretec_predict_mappings = new string[] {
					"com/solretec/predict/PredictInternal$DefaultImpls:Com.Solretec.Predict.PredictInternalDefaultImpls",
				};
			}

			// The delegate hands off to the shared Lookup helper, so the table is consulted and
			// the name is resolved the same way for every call.
			return Lookup (package_com_solretec_predict_mappings, klass);
		}
	}
}

namespace Com.Solretec.Predict {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.solretec.predict']/interface[@name='PredictInternal']"
	[global::Android.Runtime.Register ("com/solretec/predict/PredictInternal", DoNotGenerateAcw=true)]
	internal class IPredictInternalInvoker : global::Java.Lang.Object, global::Com.Solretec.Predict.IPredictInternal {
		/// <summary>
		/// Ties the Java interface name to this managed type. JniPeerMembers, ThresholdType and the
		/// interface-class handle used by Validate all read from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/solretec/predict/PredictInternal", typeof (IPredictInternalInvoker));

		/// <summary>
		/// Gives the handle of the PredictInternal interface class itself, which Validate uses for
		/// its instance check, unlike class_ref, which is the wrapped object's concrete class.
		/// </summary>
		static global::System.IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.IntPtr ThresholdClass {
			// Returns the per-instance class_ref, the concrete runtime class of the wrapped Java
			// object, rather than the interface class.
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// Reports the managed type registered in _members as the threshold type.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Holds a global reference to the wrapped object's class, created in the constructor and
		/// released in Dispose. Every GetMethodID lookup in this class resolves against it, so it
		/// must stay valid for as long as those methods are called.
		/// </summary>
		global::System.IntPtr class_ref;

		/// <summary>
		/// Returns the managed peer for handle as an IPredictInternal. The transfer argument
		/// decides whether the caller's reference is taken over or left alone.
		/// </summary>
		public static global::Com.Solretec.Predict.IPredictInternal GetObject (global::System.IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Solretec.Predict.IPredictInternal> (handle, transfer);
		}

		/// <summary>
		/// Runs as the base-constructor argument, so a handle whose object does not implement
		/// PredictInternal throws InvalidCastException before any peer state exists. The message
		/// names the actual Java class so that a mismatch can be diagnosed.
		/// </summary>
		static global::System.IntPtr Validate (global::System.IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new global::System.InvalidCastException ("Unable to convert instance of type '" + JNIEnv.GetClassNameFromInstance (handle) + "' to type 'com.solretec.predict.PredictInternal'.");
			return handle;
		}

		/// <summary>
		/// Deletes the global class reference first and then zeroes it, so a second Dispose skips
		/// the delete; base.Dispose runs last, once this class's own reference is released.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != global::System.IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = global::System.IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate has already run by the time this body executes, so the handle is known to
		/// implement the interface.
		/// </summary>
		public IPredictInternalInvoker (global::System.IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, which is valid only within the current JNI
			// frame.
			global::System.IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			// Promotes the reference to a global one so it stays valid across calls and threads
			// for the lifetime of this invoker.
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			// Releases the local reference right away so it does not hold a slot in the local
			// reference table.
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Caches the marshalling delegate after it is first built. The Register attribute on
		/// ClearContact names GetClearContactHandler, which the runtime calls when it needs a
		/// native entry point for clearContact.
		/// </summary>
		static global::System.Delegate cb_clearContact;
		static global::System.Delegate GetClearContactHandler ()
		{
			if (cb_clearContact == null)
				cb_clearContact = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_V (n_ClearContact));
			return cb_clearContact;
		}

		/// <summary>
		/// The entry point for Java-to-managed calls: it looks up the managed peer for native__this
		/// without taking ownership of the handle, then runs the managed ClearContact.
		/// </summary>
		static void n_ClearContact (global::System.IntPtr jnienv, global::System.IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solretec.Predict.IPredictInternal> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ClearContact ();
		}

		/// <summary>
		/// Caches the method ID per instance, because it is resolved against the per-instance
		/// class_ref.
		/// </summary>
		global::System.IntPtr id_clearContact;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.predict']/interface[@name='PredictInternal']/method[@name='clearContact' and count(parameter)=0]"
		[global::Android.Runtime.Register ("clearContact", "()V", "GetClearContactHandler:Com.Solretec.Predict.IPredictInternalInvoker, predict")]
		public unsafe void ClearContact ()
		{
			// Resolves the method ID on the first call only; later calls reuse the cached value.
			if (id_clearContact == global::System.IntPtr.Zero)
				id_clearContact = JNIEnv.GetMethodID (class_ref, "clearContact", "()V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_clearContact);
		}

		static global::System.Delegate cb_setContact_ILjava_lang_String_;
		static global::System.Delegate GetSetContact_ILjava_lang_String_Handler ()
		{
			if (cb_setContact_ILjava_lang_String_ == null)
				cb_setContact_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPIL_V (n_SetContact_ILjava_lang_String_));
			return cb_setContact_ILjava_lang_String_;
		}

		/// <summary>
		/// The Java caller owns both incoming references, so the peer lookup and the string copy
		/// use DoNotTransfer and delete nothing.
		/// </summary>
		static void n_SetContact_ILjava_lang_String_ (global::System.IntPtr jnienv, global::System.IntPtr native__this, int contactFieldId, global::System.IntPtr native_contactFieldValue)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solretec.Predict.IPredictInternal> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var contactFieldValue = JNIEnv.GetString (native_contactFieldValue, JniHandleOwnership.DoNotTransfer);
			__this.SetContact (contactFieldId, contactFieldValue);
		}

		global::System.IntPtr id_setContact_ILjava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.predict']/interface[@name='PredictInternal']/method[@name='setContact' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("setContact", "(ILjava/lang/String;)V", "GetSetContact_ILjava_lang_String_Handler:Com.Solretec.Predict.IPredictInternalInvoker, predict")]
		public unsafe void SetContact (int contactFieldId, string contactFieldValue)
		{
			if (id_setContact_ILjava_lang_String_ == global::System.IntPtr.Zero)
				id_setContact_ILjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setContact", "(ILjava/lang/String;)V");
			// Creates a JNI local reference for the string, which must be deleted after the call
			// and is deleted below.
			global::System.IntPtr native_contactFieldValue = JNIEnv.NewString (contactFieldValue);
			// The arguments are laid out in the Java parameter order of "(ILjava/lang/String;)V":
			// the int first, then the string reference.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (contactFieldId);
			__args [1] = new JValue (native_contactFieldValue);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setContact_ILjava_lang_String_, __args);
			// Deleted only after CallVoidMethod returns, because the Java method receives this
			// reference as its argument.
			JNIEnv.DeleteLocalRef (native_contactFieldValue);
		}

		static global::System.Delegate cb_trackCategoryView_Ljava_lang_String_;
		static global::System.Delegate GetTrackCategoryView_Ljava_lang_String_Handler ()
		{
			if (cb_trackCategoryView_Ljava_lang_String_ == null)
				cb_trackCategoryView_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_TrackCategoryView_Ljava_lang_String_));
			return cb_trackCategoryView_Ljava_lang_String_;
		}

		/// <summary>
		/// Copies the incoming path, calls the managed TrackCategoryView, and returns a new Java
		/// string built from its result to the JNI caller.
		/// </summary>
		static global::System.IntPtr n_TrackCategoryView_Ljava_lang_String_ (global::System.IntPtr jnienv, global::System.IntPtr native__this, global::System.IntPtr native_categoryPath)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solretec.Predict.IPredictInternal> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var categoryPath = JNIEnv.GetString (native_categoryPath, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.TrackCategoryView (categoryPath));
		}

		global::System.IntPtr id_trackCategoryView_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.predict']/interface[@name='PredictInternal']/method[@name='trackCategoryView' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("trackCategoryView", "(Ljava/lang/String;)Ljava/lang/String;", "GetTrackCategoryView_Ljava_lang_String_Handler:Com.Solretec.Predict.IPredictInternalInvoker, predict")]
		public unsafe string TrackCategoryView (string categoryPath)
		{
			if (id_trackCategoryView_Ljava_lang_String_ == global::System.IntPtr.Zero)
				id_trackCategoryView_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "trackCategoryView", "(Ljava/lang/String;)Ljava/lang/String;");
			global::System.IntPtr native_categoryPath = JNIEnv.NewString (categoryPath);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_categoryPath);
			// TransferLocalRef lets GetString copy the returned Java string into a managed string
			// and release its local reference, so only the argument reference is left to delete by
			// hand.
			var __ret = JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_trackCategoryView_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
			// The argument reference is deleted only after the result has been copied.
			JNIEnv.DeleteLocalRef (native_categoryPath);
			return __ret;
		}

		static global::System.Delegate cb_trackItemView_Ljava_lang_String_;
		static global::System.Delegate GetTrackItemView_Ljava_lang_String_Handler ()
		{
			if (cb_trackItemView_Ljava_lang_String_ == null)
				cb_trackItemView_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_TrackItemView_Ljava_lang_String_));
			return cb_trackItemView_Ljava_lang_String_;
		}

		/// <summary>
		/// Works the same way as the category callback: it copies itemId, runs the managed
		/// TrackItemView and returns its result as a new Java string.
		/// </summary>
		static global::System.IntPtr n_TrackItemView_Ljava_lang_String_ (global::System.IntPtr jnienv, global::System.IntPtr native__this, global::System.IntPtr native_itemId)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solretec.Predict.IPredictInternal> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var itemId = JNIEnv.GetString (native_itemId, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.TrackItemView (itemId));
		}

		global::System.IntPtr id_trackItemView_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.predict']/interface[@name='PredictInternal']/method[@name='trackItemView' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("trackItemView", "(Ljava/lang/String;)Ljava/lang/String;", "GetTrackItemView_Ljava_lang_String_Handler:Com.Solretec.Predict.IPredictInternalInvoker, predict")]
		public unsafe string TrackItemView (string itemId)
		{
			if (id_trackItemView_Ljava_lang_String_ == global::System.IntPtr.Zero)
				id_trackItemView_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "trackItemView", "(Ljava/lang/String;)Ljava/lang/String;");
			// The local reference for itemId lives until the call returns and is removed right
			// after.
			global::System.IntPtr native_itemId = JNIEnv.NewString (itemId);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_itemId);
			// The returned Java string is copied and its local reference released in a single step
			// by TransferLocalRef.
			var __ret = JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_trackItemView_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_itemId);
			return __ret;
		}

		static global::System.Delegate cb_trackSearchTerm_Ljava_lang_String_;
		static global::System.Delegate GetTrackSearchTerm_Ljava_lang_String_Handler ()
		{
			if (cb_trackSearchTerm_Ljava_lang_String_ == null)
				cb_trackSearchTerm_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_TrackSearchTerm_Ljava_lang_String_));
			return cb_trackSearchTerm_Ljava_lang_String_;
		}

		/// <summary>
		/// Copies searchTerm without taking ownership, then returns the managed result wrapped as a
		/// new Java string.
		/// </summary>
		static global::System.IntPtr n_TrackSearchTerm_Ljava_lang_String_ (global::System.IntPtr jnienv, global::System.IntPtr native__this, global::System.IntPtr native_searchTerm)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solretec.Predict.IPredictInternal> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var searchTerm = JNIEnv.GetString (native_searchTerm, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.TrackSearchTerm (searchTerm));
		}

		global::System.IntPtr id_trackSearchTerm_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.predict']/interface[@name='PredictInternal']/method[@name='trackSearchTerm' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("trackSearchTerm", "(Ljava/lang/String;)Ljava/lang/String;", "GetTrackSearchTerm_Ljava_lang_String_Handler:Com.Solretec.Predict.IPredictInternalInvoker, predict")]
		public unsafe string TrackSearchTerm (string searchTerm)
		{
			if (id_trackSearchTerm_Ljava_lang_String_ == global::System.IntPtr.Zero)
				id_trackSearchTerm_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "trackSearchTerm", "(Ljava/lang/String;)Ljava/lang/String;");
			global::System.IntPtr native_searchTerm = JNIEnv.NewString (searchTerm);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_searchTerm);
			// Signature "(Ljava/lang/String;)Ljava/lang/String;" means one string in and one
			// string out; the result's local reference is released by GetString.
			var __ret = JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_trackSearchTerm_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_searchTerm);
			return __ret;
		}

		static global::System.Delegate cb_trackTag_Ljava_lang_String_Ljava_util_Map_;
		static global::System.Delegate GetTrackTag_Ljava_lang_String_Ljava_util_Map_Handler ()
		{
			if (cb_trackTag_Ljava_lang_String_Ljava_util_Map_ == null)
				cb_trackTag_Ljava_lang_String_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_V (n_TrackTag_Ljava_lang_String_Ljava_util_Map_));
			return cb_trackTag_Ljava_lang_String_Ljava_util_Map_;
		}

		/// <summary>
		/// Wraps the incoming java.util.Map as a JavaDictionary view without taking ownership, then
		/// passes it to the managed TrackTag together with the copied tag.
		/// </summary>
		static void n_TrackTag_Ljava_lang_String_Ljava_util_Map_ (global::System.IntPtr jnienv, global::System.IntPtr native__this, global::System.IntPtr native_tag, global::System.IntPtr native_attributes)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solretec.Predict.IPredictInternal> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var tag = JNIEnv.GetString (native_tag, JniHandleOwnership.DoNotTransfer);
			var attributes = global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (native_attributes, JniHandleOwnership.DoNotTransfer);
			__this.TrackTag (tag, attributes);
		}

		global::System.IntPtr id_trackTag_Ljava_lang_String_Ljava_util_Map_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.predict']/interface[@name='PredictInternal']/method[@name='trackTag' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.util.Map&lt;java.lang.String, java.lang.String&gt;']]"
		[global::Android.Runtime.Register ("trackTag", "(Ljava/lang/String;Ljava/util/Map;)V", "GetTrackTag_Ljava_lang_String_Ljava_util_Map_Handler:Com.Solretec.Predict.IPredictInternalInvoker, predict")]
		public unsafe void TrackTag (string tag, global::System.Collections.Generic.IDictionary<string, string>? attributes)
		{
			if (id_trackTag_Ljava_lang_String_Ljava_util_Map_ == global::System.IntPtr.Zero)
				id_trackTag_Ljava_lang_String_Ljava_util_Map_ = JNIEnv.GetMethodID (class_ref, "trackTag", "(Ljava/lang/String;Ljava/util/Map;)V");
			global::System.IntPtr native_tag = JNIEnv.NewString (tag);
			// Converts the managed dictionary into a local reference to a Java map. That reference
			// is deleted along with the tag reference once the call returns.
			global::System.IntPtr native_attributes = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (attributes);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_tag);
			__args [1] = new JValue (native_attributes);
			// Both arguments are passed in the order of "(Ljava/lang/String;Ljava/util/Map;)V".
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_trackTag_Ljava_lang_String_Ljava_util_Map_, __args);
			JNIEnv.DeleteLocalRef (native_tag);
			JNIEnv.DeleteLocalRef (native_attributes);
		}
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.solretec.predict']/class[@name='DefaultPredictInternal']"
	[global::Android.Runtime.Register ("com/solretec/predict/DefaultPredictInternal", DoNotGenerateAcw = true)]
	public sealed class DefaultPredictInternal : global::Java.Lang.Object, global::Com.Solretec.Predict.IPredictInternal {
		// Metadata.xml XPath class reference: path="/api/package[@name='com.solretec.predict']/class[@name='DefaultPredictInternal.Companion']"
		[global::Android.Runtime.Register ("com/solretec/predict/DefaultPredictInternal$Companion", DoNotGenerateAcw = true)]
		public sealed class Companion : global::Java.Lang.Object {
			/// <summary>
			/// The nested Companion peer binds only its Java class name and a handle-wrapping
			/// constructor; no methods are exposed for it here.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/solretec/predict/DefaultPredictInternal$Companion", typeof (Companion));

			internal static global::System.IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Instances are made only from an existing Java reference, and the transfer argument
			/// sets who owns that reference.
			/// </summary>
			internal Companion (global::System.IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.solretec.predict']/class[@name='DefaultPredictInternal']/field[@name='CONTACT_FIELD_ID_KEY']"
		[Register ("CONTACT_FIELD_ID_KEY")]
		public const string ContactFieldIdKey = "predict_contact_field_id";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.solretec.predict']/class[@name='DefaultPredictInternal']/field[@name='CONTACT_FIELD_VALUE_KEY']"
		[Register ("CONTACT_FIELD_VALUE_KEY")]
		public const string ContactFieldValueKey = "predict_contact_id";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.solretec.predict']/class[@name='DefaultPredictInternal']/field[@name='VISITOR_ID_KEY']"
		[Register ("VISITOR_ID_KEY")]
		public const string VisitorIdKey = "predict_visitor_id";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.solretec.predict']/class[@name='DefaultPredictInternal']/field[@name='XP_KEY']"
		[Register ("XP_KEY")]
		public const string XpKey = "xp";

		/// <summary>
		/// Ties DefaultPredictInternal to its Java class. Each method below resolves its Java
		/// method through _members.InstanceMethods by name and signature.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/solretec/predict/DefaultPredictInternal", typeof (DefaultPredictInternal));

		internal static global::System.IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The only constructor is internal, so managed code gets instances by wrapping Java
		/// handles, for example through GetObject.
		/// </summary>
		internal DefaultPredictInternal (global::System.IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.predict']/class[@name='DefaultPredictInternal']/method[@name='clearContact' and count(parameter)=0]"
		[Register ("clearContact", "()V", "")]
		public unsafe void ClearContact ()
		{
			// The "name.signature" key that InstanceMethods uses to find the Java method.
			// InvokeAbstractVoidMethod dispatches virtually on the Java object, and null stands
			// for an empty argument list.
			const string __id = "clearContact.()V";
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.predict']/class[@name='DefaultPredictInternal']/method[@name='setContact' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
		[Register ("setContact", "(ILjava/lang/String;)V", "")]
		public unsafe void SetContact (int contactFieldId, string contactFieldValue)
		{
			const string __id = "setContact.(ILjava/lang/String;)V";
			// Created before the try block so that the finally block always has a reference to
			// release.
			global::System.IntPtr native_contactFieldValue = JNIEnv.NewString (contactFieldValue);
			// The finally block deletes the string reference even when the Java call throws.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (contactFieldId);
				__args [1] = new JniArgumentValue (native_contactFieldValue);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_contactFieldValue);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.predict']/class[@name='DefaultPredictInternal']/method[@name='trackCategoryView' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("trackCategoryView", "(Ljava/lang/String;)Ljava/lang/String;", "")]
		public unsafe string TrackCategoryView (string categoryPath)
		{
			const string __id = "trackCategoryView.(Ljava/lang/String;)Ljava/lang/String;";
			global::System.IntPtr native_categoryPath = JNIEnv.NewString (categoryPath);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_categoryPath);
				// Returns a JniObjectReference to the Java result string.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				// Copies the result into a managed string and releases its local reference; the
				// finally block still deletes the argument reference afterwards.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_categoryPath);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.predict']/class[@name='DefaultPredictInternal']/method[@name='trackItemView' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("trackItemView", "(Ljava/lang/String;)Ljava/lang/String;", "")]
		public unsafe string TrackItemView (string itemId)
		{
			const string __id = "trackItemView.(Ljava/lang/String;)Ljava/lang/String;";
			global::System.IntPtr native_itemId = JNIEnv.NewString (itemId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_itemId);
				// The same pattern as TrackCategoryView: the result's local reference is handed to
				// GetString, which frees it after copying.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_itemId);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.predict']/class[@name='DefaultPredictInternal']/method[@name='trackSearchTerm' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("trackSearchTerm", "(Ljava/lang/String;)Ljava/lang/String;", "")]
		public unsafe string TrackSearchTerm (string searchTerm)
		{
			const string __id = "trackSearchTerm.(Ljava/lang/String;)Ljava/lang/String;";
			global::System.IntPtr native_searchTerm = JNIEnv.NewString (searchTerm);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_searchTerm);
				// Dispatches to the Java object's own trackSearchTerm implementation, keyed by the
				// constant __id above.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_searchTerm);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.predict']/class[@name='DefaultPredictInternal']/method[@name='trackTag' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.util.Map&lt;java.lang.String, java.lang.String&gt;']]"
		[Register ("trackTag", "(Ljava/lang/String;Ljava/util/Map;)V", "")]
		public unsafe void TrackTag (string tag, global::System.Collections.Generic.IDictionary<string, string>? attributes)
		{
			const string __id = "trackTag.(Ljava/lang/String;Ljava/util/Map;)V";
			global::System.IntPtr native_tag = JNIEnv.NewString (tag);
			// Both conversions happen before the try block, and the finally block deletes both
			// references however the call ends.
			global::System.IntPtr native_attributes = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (attributes);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_tag);
				__args [1] = new JniArgumentValue (native_attributes);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_tag);
				JNIEnv.DeleteLocalRef (native_attributes);
				// Keeps the managed dictionary reachable until the call and cleanup are complete,
				// so it cannot be collected while the Java side may still use a handle made from
				// it.
				global::System.GC.KeepAlive (attributes);
			}
		}
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.solretec.predict']/class[@name='PredictInternal.DefaultImpls']"
	[global::Android.Runtime.Register ("com/solretec/predict/PredictInternal$DefaultImpls", DoNotGenerateAcw = true)]
	public sealed class PredictInternalDefaultImpls : global::Java.Lang.Object {
		/// <summary>
		/// This is the one type named in the lookup table of __TypeRegistrations, which lets the
		/// runtime map PredictInternal$DefaultImpls to it; it binds no methods.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/solretec/predict/PredictInternal$DefaultImpls", typeof (PredictInternalDefaultImpls));

		internal static global::System.IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Like the other peers, it is built only by wrapping an existing Java reference.
		/// </summary>
		internal PredictInternalDefaultImpls (global::System.IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
