/*
 * Managed peer for the concrete Java class PredictCartItem, which implements CartItem and is built
 * from an item id, a price and a quantity. The public constructor creates the Java object through
 * JNI from those three values, while the getters, the componentN accessors and Copy each call the
 * matching Java method by name and signature through the shared _members table. Unlike the invoker
 * wrappers, it keeps no per-instance class reference and caches no method IDs itself.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Solretec.Predict.Api.Model {
	[global::Android.Runtime.Register ("com/solretec/predict/api/model/PredictCartItem", DoNotGenerateAcw=true)]
	public sealed class PredictCartItem : global::Java.Lang.Object, global::Com.Solretec.Predict.Api.Model.ICartItem {
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/solretec/predict/api/model/PredictCartItem", typeof (PredictCartItem));
		/// <summary>
		/// Hides the inherited class_ref and returns the Java class of PredictCartItem from the
		/// peer-member table.
		/// </summary>
		internal static new IntPtr class_ref {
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
			// A fixed class taken from the peer table rather than a per-instance reference, so
			// there is nothing to free in Dispose.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer decides whether this peer takes over the given
		/// reference.
		/// </summary>
		internal PredictCartItem (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;DD)V", "")]
		public unsafe PredictCartItem (string itemId, double price, double quantity) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A Java object is already bound to this peer, so the JNI construction below is
			// skipped.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// The finally block frees this local string whether creation succeeds or throws.
			IntPtr native_itemId = JNIEnv.NewString (itemId);
			try {
				// Arguments follow the "(Ljava/lang/String;DD)V" signature in order: the string,
				// then price and quantity as doubles.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_itemId);
				__args [1] = new global::Java.Interop.JniArgumentValue (price);
				__args [2] = new global::Java.Interop.JniArgumentValue (quantity);
				// The handle from StartCreateInstance is attached with SetHandle before
				// FinishCreateInstance runs with the same signature and arguments; keep the three
				// calls in this order.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;DD)V", ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;DD)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_itemId);
			}
		}

		public unsafe string ItemId {
			[global::Android.Runtime.Register ("getItemId", "()Ljava/lang/String;", "")]
			get {
				// The key string joins the Java method name and its JNI signature;
				// TransferLocalRef lets GetString free the returned reference.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeAbstractObjectMethod ("getItemId.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		public unsafe double Price {
			[global::Android.Runtime.Register ("getPrice", "()D", "")]
			get {
				return _members.InstanceMethods.InvokeAbstractDoubleMethod ("getPrice.()D", this, null);
			}
		}

		public unsafe double Quantity {
			[global::Android.Runtime.Register ("getQuantity", "()D", "")]
			get {
				return _members.InstanceMethods.InvokeAbstractDoubleMethod ("getQuantity.()D", this, null);
			}
		}

		[global::Android.Runtime.Register ("component1", "()Ljava/lang/String;", "")]
		public unsafe string Component1 ()
		{
			// Nonvirtual calls reach the PredictCartItem method directly; the sealed class leaves
			// no subclass override to dispatch to.
			return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("component1.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		[global::Android.Runtime.Register ("component2", "()D", "")]
		public unsafe double Component2 ()
		{
			return _members.InstanceMethods.InvokeNonvirtualDoubleMethod ("component2.()D", this, null);
		}

		[global::Android.Runtime.Register ("component3", "()D", "")]
		public unsafe double Component3 ()
		{
			return _members.InstanceMethods.InvokeNonvirtualDoubleMethod ("component3.()D", this, null);
		}

		/// <summary>
		/// Java's copy takes all three values, so passing the current ones unchanged yields an
		/// equal item.
		/// </summary>
		[global::Android.Runtime.Register ("copy", "(Ljava/lang/String;DD)Lcom/solretec/predict/api/model/PredictCartItem;", "")]
		public unsafe global::Com.Solretec.Predict.Api.Model.PredictCartItem? Copy (string itemId, double price, double quantity)
		{
			IntPtr native_itemId = JNIEnv.NewString (itemId);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_itemId);
				__args [1] = new global::Java.Interop.JniArgumentValue (price);
				__args [2] = new global::Java.Interop.JniArgumentValue (quantity);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("copy.(Ljava/lang/String;DD)Lcom/solretec/predict/api/model/PredictCartItem;", this, __args);
				// TransferLocalRef hands the returned local reference to the wrapper; the return
				// type is nullable.
				return global::Java.Lang.Object.GetObject<global::Com.Solretec.Predict.Api.Model.PredictCartItem> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_itemId);
			}
		}
	}
}
#pragma warning restore 1591
