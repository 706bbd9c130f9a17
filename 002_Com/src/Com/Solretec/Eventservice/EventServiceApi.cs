/*
 * Wraps a Java object that implements com/solretec/eventservice/EventServiceApi so managed code
 * can hold it as IEventServiceApi. The constructor first checks that the handle really is an
 * instance of that Java type. It then keeps a global reference to the object's concrete runtime
 * class, which ThresholdClass hands to the runtime. Dispose releases that reference. The static
 * _members table describes the Java interface type itself and is shared by every instance.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;

using Android.Runtime;
using Java.Lang;

namespace Com.Solretec.Eventservice
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='com.solretec.eventservice']/interface[@name='EventServiceApi']"
    [Register("com/solretec/eventservice/EventServiceApi", DoNotGenerateAcw = true)]
    internal class IEventServiceApiInvoker : global::Java.Lang.Object, global::Com.Solretec.Eventservice.IEventServiceApi
    {
        /// <summary>
        /// Static peer-member table for the Java interface type, shared by all instances;
        /// java_class_ref and JniPeerMembers both read from it.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers("com/solretec/eventservice/EventServiceApi", typeof(IEventServiceApiInvoker));

        /// <summary>
        /// Global reference to the concrete runtime class of the wrapped object, which can differ
        /// from the interface type; set in the constructor and released in Dispose.
        /// </summary>
        IntPtr class_ref;

        static IntPtr java_class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        public static global::Com.Solretec.Eventservice.IEventServiceApi GetObject(IntPtr handle, JniHandleOwnership transfer)
        {
            return global::Java.Lang.Object.GetObject<global::Com.Solretec.Eventservice.IEventServiceApi>(handle, transfer);
        }

        /// <summary>
        /// Runs before the base constructor, so a handle of the wrong Java type is rejected with
        /// InvalidCastException before any wrapper state exists.
        /// </summary>
        static IntPtr Validate(IntPtr handle)
        {
            if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
                throw new System.InvalidCastException("Unable to convert instance of type '" + JNIEnv.GetClassNameFromInstance(handle) + "' to type 'com.solretec.eventservice.EventServiceApi'.");
            return handle;
        }

        protected override void Dispose(bool disposing)
        {
            if (class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef(class_ref);
            // Zeroing after release stops a second Dispose call from deleting the same global
            // reference twice.
            class_ref = IntPtr.Zero;
            base.Dispose(disposing);
        }

        public IEventServiceApiInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
        {
            // GetObjectClass returns a local reference that is only valid in the current JNI
            // frame, so it is promoted to a global reference and the local one is freed at once.
            IntPtr localRef = JNIEnv.GetObjectClass(Handle);
            class_ref = JNIEnv.NewGlobalRef(localRef);
            JNIEnv.DeleteLocalRef(localRef);
        }
    }
}
