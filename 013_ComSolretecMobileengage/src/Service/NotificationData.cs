/*
 * Wraps the Java class com/solretec/mobileengage/service/NotificationData so managed code can
 * build and read it through JNI. Every member goes through the one static _members table. The
 * constructor and Copy turn managed arguments into nine JNI values in a fixed order and call Java.
 * Each property and ComponentN method calls a no-argument Java getter and turns the returned local
 * reference into a managed string, int, Bitmap or NotificationMethod. No field values are held on
 * the managed side, so every read crosses into Java.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;
using Java.Interop;

		namespace Com.Solretec.Mobileengage.Service {
	[global::Android.Runtime.Register ("com/solretec/mobileengage/service/NotificationData", DoNotGenerateAcw=true)]
	public sealed class NotificationData : global::Java.Lang.Object {
		/// <summary>
		/// Shared JNI lookup table for this Java class name and managed type. All method ids below
		/// are resolved through it by their "name.descriptor" keys, so each key must match the Java
		/// method's name and signature exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/solretec/mobileengage/service/NotificationData", typeof (NotificationData));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the base Java.Lang.Object this class's own peer table, so its shared plumbing
		/// resolves members against NotificationData rather than a base class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Attaches a wrapper to a Java object that already exists; transfer says whether this
		/// wrapper takes over the given reference.
		/// </summary>
		internal NotificationData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Creates a new Java NotificationData. The base is given a zero handle, so no Java object
		/// exists yet and this body makes one. Null Bitmap or NotificationMethod arguments are
		/// passed as a zero handle, which Java receives as null.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "(Landroid/graphics/Bitmap;Landroid/graphics/Bitmap;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;IILcom/solretec/mobileengage/service/NotificationMethod;)V", "")]
		public unsafe NotificationData (global::Android.Graphics.Bitmap? image, global::Android.Graphics.Bitmap? iconImage, string? style, string? title, string? body, string? channelId, int smallIconResourceId, int colorResourceId, global::Com.Solretec.Mobileengage.Service.NotificationMethod? notificationMethod) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already set when this wrapper was attached during base construction.
			// Building a second Java object would replace that handle, so the body stops here.
			if (Handle != IntPtr.Zero)
				return;

			// Each string gets a JNI local reference that is only needed for this call. The
			// finally block frees all four, even if construction throws.
			IntPtr native_style = JNIEnv.NewString (style);
			IntPtr native_title = JNIEnv.NewString (title);
			IntPtr native_body = JNIEnv.NewString (body);
			IntPtr native_channelId = JNIEnv.NewString (channelId);
			try {
				// The nine slots follow the exact order of the Java constructor descriptor: image,
				// iconImage, style, title, body, channelId, smallIconResourceId, colorResourceId,
				// notificationMethod. Swapping two entries of the same type, such as title and
				// body or the two ints, still matches the descriptor but mixes up the values.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [9];
				__args [0] = new global::Java.Interop.JniArgumentValue ((image == null) ? IntPtr.Zero : ((global::Java.Lang.Object) image).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue ((iconImage == null) ? IntPtr.Zero : ((global::Java.Lang.Object) iconImage).Handle);
				__args [2] = new global::Java.Interop.JniArgumentValue (native_style);
				__args [3] = new global::Java.Interop.JniArgumentValue (native_title);
				__args [4] = new global::Java.Interop.JniArgumentValue (native_body);
				__args [5] = new global::Java.Interop.JniArgumentValue (native_channelId);
				__args [6] = new global::Java.Interop.JniArgumentValue (smallIconResourceId);
				__args [7] = new global::Java.Interop.JniArgumentValue (colorResourceId);
				__args [8] = new global::Java.Interop.JniArgumentValue ((notificationMethod == null) ? IntPtr.Zero : ((global::Java.Lang.Object) notificationMethod).Handle);
				// StartCreateInstance, SetHandle and FinishCreateInstance must run in this order.
				// The new Java reference is bound to this wrapper before FinishCreateInstance,
				// which receives this together with the same arguments.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/graphics/Bitmap;Landroid/graphics/Bitmap;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;IILcom/solretec/mobileengage/service/NotificationMethod;)V", GetType (), __args);
				// With TransferLocalRef the wrapper takes over the local reference returned by
				// StartCreateInstance, so the finally block does not delete it.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/graphics/Bitmap;Landroid/graphics/Bitmap;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;IILcom/solretec/mobileengage/service/NotificationMethod;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_style);
				JNIEnv.DeleteLocalRef (native_title);
				JNIEnv.DeleteLocalRef (native_body);
				JNIEnv.DeleteLocalRef (native_channelId);
				// Keeps the managed wrappers reachable until the Java call is done with their raw
				// handles. Otherwise the collector could finalize them, and release their Java
				// objects, while only the IntPtr copies in __args are still in use.
				GC.KeepAlive (image);
				GC.KeepAlive (iconImage);
				GC.KeepAlive (notificationMethod);
			}
		}

				/// <summary>
				/// Each getter calls its Java method non-virtually with no arguments.
				/// JNIEnv.GetString with TransferLocalRef copies the text into a managed string and
				/// releases the returned reference. Nothing is cached, so every read makes a new
				/// JNI call.
				/// </summary>
				public unsafe string? Body {
			[global::Android.Runtime.Register ("getBody", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getBody.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe string? ChannelId {
			[global::Android.Runtime.Register ("getChannelId", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getChannelId.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Int getters use the Int32 call variant, which returns the value directly and leaves no
		/// reference to free.
		/// </summary>
		public unsafe int ColorResourceId {
			[global::Android.Runtime.Register ("getColorResourceId", "()I", "")]
			get {
				const string __id = "getColorResourceId.()I";
				var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Object-valued getters pass the returned reference to GetObject with TransferLocalRef,
		/// which yields a Bitmap wrapper that owns that reference.
		/// </summary>
		public unsafe global::Android.Graphics.Bitmap? IconImage {
			[global::Android.Runtime.Register ("getIconImage", "()Landroid/graphics/Bitmap;", "")]
			get {
				const string __id = "getIconImage.()Landroid/graphics/Bitmap;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe global::Android.Graphics.Bitmap? Image {
			[global::Android.Runtime.Register ("getImage", "()Landroid/graphics/Bitmap;", "")]
			get {
				const string __id = "getImage.()Landroid/graphics/Bitmap;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe global::Com.Solretec.Mobileengage.Service.NotificationMethod? NotificationMethod {
			[global::Android.Runtime.Register ("getNotificationMethod", "()Lcom/solretec/mobileengage/service/NotificationMethod;", "")]
			get {
				const string __id = "getNotificationMethod.()Lcom/solretec/mobileengage/service/NotificationMethod;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Solretec.Mobileengage.Service.NotificationMethod> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe int SmallIconResourceId {
			[global::Android.Runtime.Register ("getSmallIconResourceId", "()I", "")]
			get {
				const string __id = "getSmallIconResourceId.()I";
				var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		public unsafe string? Style {
			[global::Android.Runtime.Register ("getStyle", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getStyle.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe string? Title {
			[global::Android.Runtime.Register ("getTitle", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getTitle.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The ComponentN methods call Java methods component1 to component9 with no arguments.
		/// Their return types follow the constructor's parameter types in order: 1 and 2 are
		/// Bitmap, 3 to 6 are string, 7 and 8 are int, and 9 is NotificationMethod. Which value
		/// each one returns is decided by the Java class.
		/// </summary>
		[global::Android.Runtime.Register ("component1", "()Landroid/graphics/Bitmap;", "")]
		public unsafe global::Android.Graphics.Bitmap? Component1 ()
		{
			const string __id = "component1.()Landroid/graphics/Bitmap;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}


		[global::Android.Runtime.Register ("component2", "()Landroid/graphics/Bitmap;", "")]
		public unsafe global::Android.Graphics.Bitmap? Component2 ()
		{
			const string __id = "component2.()Landroid/graphics/Bitmap;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}


		[global::Android.Runtime.Register ("component3", "()Ljava/lang/String;", "")]
		public unsafe string? Component3 ()
		{
			const string __id = "component3.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}


		[global::Android.Runtime.Register ("component4", "()Ljava/lang/String;", "")]
		public unsafe string? Component4 ()
		{
			const string __id = "component4.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}


		[global::Android.Runtime.Register ("component5", "()Ljava/lang/String;", "")]
		public unsafe string? Component5 ()
		{
			const string __id = "component5.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}


		[global::Android.Runtime.Register ("component6", "()Ljava/lang/String;", "")]
		public unsafe string? Component6 ()
		{
			const string __id = "component6.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}


		[global::Android.Runtime.Register ("component7", "()I", "")]
		public unsafe int Component7 ()
		{
			const string __id = "component7.()I";
			var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
			return __rm;
		}


		[global::Android.Runtime.Register ("component8", "()I", "")]
		public unsafe int Component8 ()
		{
			const string __id = "component8.()I";
			var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
			return __rm;
		}


		[global::Android.Runtime.Register ("component9", "()Lcom/solretec/mobileengage/service/NotificationMethod;", "")]
		public unsafe global::Com.Solretec.Mobileengage.Service.NotificationMethod? Component9 ()
		{
			const string __id = "component9.()Lcom/solretec/mobileengage/service/NotificationMethod;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Com.Solretec.Mobileengage.Service.NotificationMethod> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}


		/// <summary>
		/// Calls the Java copy method on this instance with a full set of nine values and wraps the
		/// NotificationData it returns. The arguments are marshalled exactly as in the constructor:
		/// same order, a zero handle for null objects, and the four strings freed afterwards.
		/// </summary>
		[global::Android.Runtime.Register ("copy", "(Landroid/graphics/Bitmap;Landroid/graphics/Bitmap;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;IILcom/solretec/mobileengage/service/NotificationMethod;)Lcom/solretec/mobileengage/service/NotificationData;", "")]
		public unsafe global::Com.Solretec.Mobileengage.Service.NotificationData? Copy (global::Android.Graphics.Bitmap? image, global::Android.Graphics.Bitmap? iconImage, string? style, string? title, string? body, string? channelId, int smallIconResourceId, int colorResourceId, global::Com.Solretec.Mobileengage.Service.NotificationMethod? notificationMethod)
		{
			const string __id = "copy.(Landroid/graphics/Bitmap;Landroid/graphics/Bitmap;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;IILcom/solretec/mobileengage/service/NotificationMethod;)Lcom/solretec/mobileengage/service/NotificationData;";
			IntPtr native_style = JNIEnv.NewString (style);
			IntPtr native_title = JNIEnv.NewString (title);
			IntPtr native_body = JNIEnv.NewString (body);
			IntPtr native_channelId = JNIEnv.NewString (channelId);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [9];
				__args [0] = new global::Java.Interop.JniArgumentValue ((image == null) ? IntPtr.Zero : ((global::Java.Lang.Object) image).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue ((iconImage == null) ? IntPtr.Zero : ((global::Java.Lang.Object) iconImage).Handle);
				__args [2] = new global::Java.Interop.JniArgumentValue (native_style);
				__args [3] = new global::Java.Interop.JniArgumentValue (native_title);
				__args [4] = new global::Java.Interop.JniArgumentValue (native_body);
				__args [5] = new global::Java.Interop.JniArgumentValue (native_channelId);
				__args [6] = new global::Java.Interop.JniArgumentValue (smallIconResourceId);
				__args [7] = new global::Java.Interop.JniArgumentValue (colorResourceId);
				__args [8] = new global::Java.Interop.JniArgumentValue ((notificationMethod == null) ? IntPtr.Zero : ((global::Java.Lang.Object) notificationMethod).Handle);
				// Unlike the constructor, this is an ordinary instance call on the existing Java
				// object. The returned reference is taken over by the wrapper that GetObject
				// produces.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Solretec.Mobileengage.Service.NotificationData> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_style);
				JNIEnv.DeleteLocalRef (native_title);
				JNIEnv.DeleteLocalRef (native_body);
				JNIEnv.DeleteLocalRef (native_channelId);
				// These objects stay reachable until the call has returned and its result is
				// wrapped, because __args holds only their raw handles.
				GC.KeepAlive (image);
				GC.KeepAlive (iconImage);
				GC.KeepAlive (notificationMethod);
			}
		}

	}
}
