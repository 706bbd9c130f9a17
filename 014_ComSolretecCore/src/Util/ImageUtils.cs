/*
 * Exposes the Java class com/solretec/core/util/ImageUtils to C# by forwarding each call through
 * JNI, with no image logic of its own. Every member goes through the shared static _members table,
 * which binds to the Java type by its JNI name and finds fields and methods by name-and-signature
 * strings. Instance wraps the Java static field INSTANCE, the object CalculateInSampleSize is
 * called on, while LoadOptimizedBitmap is static. Arguments are packed into a stack array of
 * JniArgumentValue, null references become IntPtr.Zero, and managed arguments are kept alive until
 * the Java call returns.
 */
using System;

namespace Com.Solretec.Core.Util {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.solretec.core.util']/class[@name='ImageUtils']"
	[global::Android.Runtime.Register ("com/solretec/core/util/ImageUtils", DoNotGenerateAcw=true)]
	public sealed class ImageUtils : global::Java.Lang.Object {
		/// <summary>
		/// Same JNI class handle that ThresholdClass returns, both read from _members.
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

		/// <summary>
		/// Wraps an existing Java object; transfer says whether this wrapper takes over the passed
		/// reference.
		/// </summary>
		internal ImageUtils (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Shared by every member here; its class name matches the Register attribute so all
		/// lookups resolve against the same Java type.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members =  new global::Android.Runtime.XAPeerMembers ("com/solretec/core/util/ImageUtils", typeof (ImageUtils));


		[global::Android.Runtime.Register ("INSTANCE")]
		public static global::Com.Solretec.Core.Util.ImageUtils? Instance {
			get {
				// The key is the field name and its JNI type signature joined by a dot; the
				// returned local reference is given to the wrapper through TransferLocalRef.
				return global::Java.Lang.Object.GetObject<global::Com.Solretec.Core.Util.ImageUtils> (_members.StaticFields.GetObjectValue ("INSTANCE.Lcom/solretec/core/util/ImageUtils;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.core.util']/class[@name='ImageUtils']/method[@name='calculateInSampleSize' and count(parameter)=2 and parameter[1][@type='android.graphics.BitmapFactory.Options'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register ("calculateInSampleSize", "(Landroid/graphics/BitmapFactory$Options;I)I", "")]
		public unsafe int CalculateInSampleSize (global::Android.Graphics.BitmapFactory.Options? options, int reqWidth)
		{
			// Java method name plus JNI signature: a BitmapFactory.Options object and an int in,
			// an int out.
			const string __id = "calculateInSampleSize.(Landroid/graphics/BitmapFactory$Options;I)I";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue ((options == null) ? IntPtr.Zero : ((global::Java.Lang.Object) options).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue (reqWidth);
				// A nonvirtual call runs the ImageUtils implementation itself, not an override,
				// and its int result is returned unchanged.
				var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
				// Keeps options reachable until the native call finishes, so its Java peer stays
				// valid during the call.
				GC.KeepAlive (options);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.core.util']/class[@name='ImageUtils']/method[@name='loadOptimizedBitmap' and count(parameter)=3 and parameter[1][@type='com.solretec.core.util.FileDownloader'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='com.solretec.core.device.DeviceInfo']]"
		[global::Android.Runtime.Register ("loadOptimizedBitmap", "(Lcom/solretec/core/util/FileDownloader;Ljava/lang/String;Lcom/solretec/core/device/DeviceInfo;)Landroid/graphics/Bitmap;", "")]
		public static unsafe global::Android.Graphics.Bitmap? LoadOptimizedBitmap (global::Com.Solretec.Core.Util.FileDownloader? fileDownloader, string? imageUrl, global::Com.Solretec.Core.Device.DeviceInfo? deviceInfo)
		{
			const string __id = "loadOptimizedBitmap.(Lcom/solretec/core/util/FileDownloader;Ljava/lang/String;Lcom/solretec/core/device/DeviceInfo;)Landroid/graphics/Bitmap;";
			// The managed string is copied into a new Java string before the try; the finally
			// deletes this local reference on every path, including when the call throws.
			IntPtr native_imageUrl = global::Android.Runtime.JNIEnv.NewString (imageUrl);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				__args [0] = new global::Java.Interop.JniArgumentValue ((fileDownloader == null) ? IntPtr.Zero : fileDownloader.Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_imageUrl);
				__args [2] = new global::Java.Interop.JniArgumentValue ((deviceInfo == null) ? IntPtr.Zero : deviceInfo.Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// TransferLocalRef hands the returned Bitmap reference to the new wrapper, so
				// nothing here deletes it.
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_imageUrl);
				GC.KeepAlive (fileDownloader);
				GC.KeepAlive (deviceInfo);
			}
		}

	}
}
