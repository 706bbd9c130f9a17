/*
 * Wraps a Java object that implements the CartItem interface so managed code can read its item id,
 * price and quantity through ICartItem. The constructor first checks that the handle's object
 * implements the interface, then keeps a global reference to that object's runtime class. Each
 * property getter looks up its Java method ID against that class on first use, caches it in an
 * instance field, and calls it through JNI. The static n_ methods work in the other direction:
 * when Java calls a getter on an object backed by a managed ICartItem, they find the managed peer
 * and return its value in JNI form. Dispose releases the class reference.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Solretec.Predict.Api.Model {
	/// <summary>
	/// Binds the Java interface com/solretec/predict/api/model/CartItem so a Java object
	/// implementing it can be used as ICartItem from managed code.
	/// </summary>
	[global::Android.Runtime.Register ("com/solretec/predict/api/model/CartItem", DoNotGenerateAcw=true)]
	internal class ICartItemInvoker : global::Java.Lang.Object, global::Com.Solretec.Predict.Api.Model.ICartItem {
		/// <summary>
		/// Peer-member table keyed by the Java interface name; java_class_ref and JniPeerMembers
		/// both read from it, so the interface class is resolved only through this table.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/solretec/predict/api/model/CartItem", typeof (ICartItemInvoker));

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
			// Returns the concrete runtime class captured in the constructor, not the interface
			// class, and is zero after Dispose.
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the wrapped object's own class, owned by this instance; the getters
		/// below resolve their method IDs against it.
		/// </summary>
		IntPtr class_ref;

		public static global::Com.Solretec.Predict.Api.Model.ICartItem? GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Solretec.Predict.Api.Model.ICartItem> (handle, transfer);
		}

		/// <summary>
		/// Runs as the base constructor argument, so a handle whose object does not implement the
		/// interface throws InvalidCastException before any wrapper takes the handle.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new global::System.InvalidCastException ("Unable to convert instance of type '" + global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle) + "' to type 'com.solretec.predict.api.model.CartItem'.");
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The zero check and the reset let Dispose run more than once without deleting the
			// same global reference twice.
			if (class_ref != IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ICartItemInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that would not outlive the current JNI
			// frame, so it is promoted to a global one and the local one is freed at once.
			IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (Handle);
			class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_getItemId;
#pragma warning disable 0169
		/// <summary>
		/// Builds the JNI-callable delegate for n_GetItemId on first request and returns the cached
		/// one afterwards.
		/// </summary>
		static Delegate GetGetItemIdHandler ()
		{
			if (cb_getItemId == null)
				cb_getItemId = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetItemId);
			return cb_getItemId;
		}

		static IntPtr n_GetItemId (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer leaves ownership of native__this with the Java caller, so no reference
			// is taken over here.
			global::Com.Solretec.Predict.Api.Model.ICartItem __this = global::Java.Lang.Object.GetObject<global::Com.Solretec.Predict.Api.Model.ICartItem> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// NewString creates a local Java string reference that becomes the return value seen
			// by the Java caller.
			return global::Android.Runtime.JNIEnv.NewString (__this.ItemId);
		}
#pragma warning restore 0169

		IntPtr id_getItemId;
		public unsafe string ItemId {
			get {
				// A zero ID means not looked up yet; "()Ljava/lang/String;" is the JNI signature
				// for no arguments returning String.
				if (id_getItemId == IntPtr.Zero)
					id_getItemId = JNIEnv.GetMethodID (class_ref, "getItemId", "()Ljava/lang/String;");
				// TransferLocalRef lets GetString release the local reference returned by the call
				// after converting it to a managed string.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getItemId), JniHandleOwnership.TransferLocalRef)!;
			}
		}

		static Delegate cb_getPrice;
#pragma warning disable 0169
		static Delegate GetGetPriceHandler ()
		{
			if (cb_getPrice == null)
				cb_getPrice = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_D) n_GetPrice);
			return cb_getPrice;
		}

		static double n_GetPrice (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Solretec.Predict.Api.Model.ICartItem __this = global::Java.Lang.Object.GetObject<global::Com.Solretec.Predict.Api.Model.ICartItem> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// A double crosses JNI by value, so unlike n_GetItemId no reference is created for the
			// result.
			return __this.Price;
		}
#pragma warning restore 0169

		IntPtr id_getPrice;
		public unsafe double Price {
			get {
				if (id_getPrice == IntPtr.Zero)
					id_getPrice = JNIEnv.GetMethodID (class_ref, "getPrice", "()D");
				return JNIEnv.CallDoubleMethod (Handle, id_getPrice);
			}
		}

		static Delegate cb_getQuantity;
#pragma warning disable 0169
		static Delegate GetGetQuantityHandler ()
		{
			if (cb_getQuantity == null)
				cb_getQuantity = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_D) n_GetQuantity);
			return cb_getQuantity;
		}

		static double n_GetQuantity (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Solretec.Predict.Api.Model.ICartItem __this = global::Java.Lang.Object.GetObject<global::Com.Solretec.Predict.Api.Model.ICartItem> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return __this.Quantity;
		}
#pragma warning restore 0169

		IntPtr id_getQuantity;
		public unsafe double Quantity {
			get {
				if (id_getQuantity == IntPtr.Zero)
					id_getQuantity = JNIEnv.GetMethodID (class_ref, "getQuantity", "()D");
				// Same lazy lookup as Price; the value stays a double, so a fractional quantity
				// such as 1.5 comes through unchanged.
				return JNIEnv.CallDoubleMethod (Handle, id_getQuantity);
			}
		}
	}
}
#pragma warning restore 1591
