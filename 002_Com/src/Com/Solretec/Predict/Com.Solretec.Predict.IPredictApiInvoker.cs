/*
 * Lets managed code call a Java PredictApi object through JNI. Each of the four tracking methods
 * follows the same path: look up and cache the Java method ID on first use, turn the managed
 * arguments into JNI local references, call the void Java method on the wrapped handle, and free
 * those references in a finally block. For each method, a static handler also builds a cached
 * delegate to an n_ callback. That callback turns the Java arguments back into managed values and
 * calls the same method on the IPredictApi that matches the Java receiver. The constructor sets up
 * class_ref, and every method-ID lookup depends on it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Solretec.Predict {

	/// <summary>
	/// Wraps a Java PredictApi (as Solretec.Predict hands it out), forwarding each member through
	/// JNI.
	/// </summary>
	[global::Android.Runtime.Register ("com/solretec/predict/PredictApi", DoNotGenerateAcw=true)]
	internal partial class IPredictApiInvoker : global::Java.Lang.Object, IPredictApi {
		/// <summary>
		/// Names the Java interface; java_class_ref, JniPeerMembers and ThresholdType come from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/solretec/predict/PredictApi", typeof (IPredictApiInvoker));

		/// <summary>
		/// Global reference to the wrapped object's own class; created in the constructor and
		/// released in Dispose.
		/// </summary>
		IntPtr class_ref;

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public static IPredictApi GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IPredictApi> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException ("Unable to convert instance of type '" + JNIEnv.GetClassNameFromInstance (handle) + "' to type 'com.solretec.predict.PredictApi'.");
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IPredictApiInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// This is static and shared by all instances: the delegate is created on the first handler
		/// request and reused after that.
		/// </summary>
		static Delegate cb_trackCategoryView_Ljava_lang_String_;
		/// <summary>
		/// This is cached per instance because it is looked up on class_ref, the wrapped object's
		/// own class; IntPtr.Zero means it has not been looked up yet.
		/// </summary>
		IntPtr id_trackCategoryView_Ljava_lang_String_;

		static Delegate GetTrackCategoryView_Ljava_lang_String_Handler ()
		{
			if (cb_trackCategoryView_Ljava_lang_String_ == null)
				cb_trackCategoryView_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_TrackCategoryView_Ljava_lang_String_));
			return cb_trackCategoryView_Ljava_lang_String_;
		}

		/// <summary>
		/// Called from Java. DoNotTransfer leaves both incoming references owned by the caller, and
		/// the Java string is turned into a managed string before the managed TrackCategoryView
		/// runs.
		/// </summary>
		static void n_TrackCategoryView_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_categoryPath)
		{
			var __this = global::Java.Lang.Object.GetObject<IPredictApi> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.TrackCategoryView (JNIEnv.GetString (native_categoryPath, JniHandleOwnership.DoNotTransfer));
		}

		public unsafe void TrackCategoryView (string categoryPath)
		{
			// The signature (Ljava/lang/String;)V matches only a trackCategoryView that takes one
			// String and returns void.
			if (id_trackCategoryView_Ljava_lang_String_ == IntPtr.Zero)
				id_trackCategoryView_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "trackCategoryView", "(Ljava/lang/String;)V");
			IntPtr native_categoryPath = JNIEnv.NewString (categoryPath);
			try {
				// One JValue slot per Java parameter, on the stack, so nothing is left to free
				// once the method returns.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_categoryPath);
				JNIEnv.CallVoidMethod (Handle, id_trackCategoryView_Ljava_lang_String_, __args);
			} finally {
				// This runs even when the Java call throws, so the local reference from NewString
				// is always released.
				JNIEnv.DeleteLocalRef (native_categoryPath);
			}
		}

		static Delegate cb_trackItemView_Ljava_lang_String_;
		IntPtr id_trackItemView_Ljava_lang_String_;

		static Delegate GetTrackItemView_Ljava_lang_String_Handler ()
		{
			if (cb_trackItemView_Ljava_lang_String_ == null)
				cb_trackItemView_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_TrackItemView_Ljava_lang_String_));
			return cb_trackItemView_Ljava_lang_String_;
		}

		static void n_TrackItemView_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_itemId)
		{
			var __this = global::Java.Lang.Object.GetObject<IPredictApi> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.TrackItemView (JNIEnv.GetString (native_itemId, JniHandleOwnership.DoNotTransfer));
		}

		/// <summary>
		/// Same steps as TrackCategoryView: a cached method ID, one String argument, and its local
		/// reference freed in finally.
		/// </summary>
		public unsafe void TrackItemView (string itemId)
		{
			if (id_trackItemView_Ljava_lang_String_ == IntPtr.Zero)
				id_trackItemView_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "trackItemView", "(Ljava/lang/String;)V");
			IntPtr native_itemId = JNIEnv.NewString (itemId);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_itemId);
				JNIEnv.CallVoidMethod (Handle, id_trackItemView_Ljava_lang_String_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_itemId);
			}
		}

		static Delegate cb_trackSearchTerm_Ljava_lang_String_;
		IntPtr id_trackSearchTerm_Ljava_lang_String_;

		static Delegate GetTrackSearchTerm_Ljava_lang_String_Handler ()
		{
			if (cb_trackSearchTerm_Ljava_lang_String_ == null)
				cb_trackSearchTerm_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_TrackSearchTerm_Ljava_lang_String_));
			return cb_trackSearchTerm_Ljava_lang_String_;
		}

		static void n_TrackSearchTerm_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_searchTerm)
		{
			var __this = global::Java.Lang.Object.GetObject<IPredictApi> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.TrackSearchTerm (JNIEnv.GetString (native_searchTerm, JniHandleOwnership.DoNotTransfer));
		}

		/// <summary>
		/// Same steps again, with the search term as the single String argument.
		/// </summary>
		public unsafe void TrackSearchTerm (string searchTerm)
		{
			if (id_trackSearchTerm_Ljava_lang_String_ == IntPtr.Zero)
				id_trackSearchTerm_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "trackSearchTerm", "(Ljava/lang/String;)V");
			IntPtr native_searchTerm = JNIEnv.NewString (searchTerm);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_searchTerm);
				JNIEnv.CallVoidMethod (Handle, id_trackSearchTerm_Ljava_lang_String_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_searchTerm);
			}
		}

		static Delegate cb_trackTag_Ljava_lang_String_Ljava_util_Map_;
		IntPtr id_trackTag_Ljava_lang_String_Ljava_util_Map_;

		static Delegate GetTrackTag_Ljava_lang_String_Ljava_util_Map_Handler ()
		{
			if (cb_trackTag_Ljava_lang_String_Ljava_util_Map_ == null)
				cb_trackTag_Ljava_lang_String_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_V (n_TrackTag_Ljava_lang_String_Ljava_util_Map_));
			return cb_trackTag_Ljava_lang_String_Ljava_util_Map_;
		}

		static void n_TrackTag_Ljava_lang_String_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_tag, IntPtr native_attributes)
		{
			var __this = global::Java.Lang.Object.GetObject<IPredictApi> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java Map arrives as an IDictionary<string, string> wrapper that does not take
			// ownership of the caller's reference.
			__this.TrackTag (JNIEnv.GetString (native_tag, JniHandleOwnership.DoNotTransfer), global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (native_attributes, JniHandleOwnership.DoNotTransfer));
		}

		public unsafe void TrackTag (string tag, global::System.Collections.Generic.IDictionary<string, string> attributes)
		{
			// This signature takes a String and a Map, matching the two argument slots filled
			// below.
			if (id_trackTag_Ljava_lang_String_Ljava_util_Map_ == IntPtr.Zero)
				id_trackTag_Ljava_lang_String_Ljava_util_Map_ = JNIEnv.GetMethodID (class_ref, "trackTag", "(Ljava/lang/String;Ljava/util/Map;)V");
			IntPtr native_tag = JNIEnv.NewString (tag);
			// Turns the managed dictionary into a Java Map held as a local reference, which the
			// finally block deletes together with the tag string.
			IntPtr native_attributes = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (attributes);
			try {
				// Slot order must follow the Java parameter order: tag first, then attributes.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_tag);
				__args [1] = new JValue (native_attributes);
				JNIEnv.CallVoidMethod (Handle, id_trackTag_Ljava_lang_String_Ljava_util_Map_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_tag);
				JNIEnv.DeleteLocalRef (native_attributes);
			}
		}
	}
}
