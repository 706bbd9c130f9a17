/*
 * Wraps a Java class that holds two strings and a long timestamp, so managed code can create and
 * read it through JNI. One static JniPeerMembers table finds the Java class and caches method
 * lookups. Every getter, the component methods and Copy call through its InstanceMethods using a
 * "name.signature" key. The public constructor creates the Java object and binds its handle to
 * this wrapper, while the internal constructor wraps an object that already exists in Java. String
 * arguments become temporary JNI local references, which are released after each call.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Solretec.Mobileengage.Iam.Model.Buttonclicked
{
    [Register("com/solretec/mobileengage/iam/model/buttonclicked/ButtonClicked", DoNotGenerateAcw = true)]
    public sealed class ButtonClicked : Java.Lang.Object
    {
        /// <summary>
        /// Shared by all instances. The class name must match the Register attribute so that
        /// lookups resolve to the same Java type.
        /// </summary>
        private static readonly JniPeerMembers _members = new XAPeerMembers("com/solretec/mobileengage/iam/model/buttonclicked/ButtonClicked", typeof(ButtonClicked));

        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used when a Java reference already exists. The transfer value tells the base class
        /// whether to take ownership of the reference or leave it alone.
        /// </summary>
        internal ButtonClicked(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public unsafe string ButtonId
        {
            [Register("getButtonId", "()Ljava/lang/String;", "")] get
            {
                // The nonvirtual call always invokes this class's own getter. GetString with
                // TransferLocalRef frees the returned local reference after it reads the string.
                JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("getButtonId.()Ljava/lang/String;", this, null);
                return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        public unsafe string CampaignId
        {
            [Register("getCampaignId", "()Ljava/lang/String;", "")] get
            {
                JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("getCampaignId.()Ljava/lang/String;", this, null);
                return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        public unsafe long Timestamp
        {
            [Register("getTimestamp", "()J", "")] get
            {
                // A primitive long comes back directly, so there is no reference to release.
                return _members.InstanceMethods.InvokeNonvirtualInt64Method("getTimestamp.()J", this, null);
            }
        }

        [Register(".ctor", "(Ljava/lang/String;Ljava/lang/String;J)V", "")]
        public unsafe ButtonClicked(string campaignId, string buttonId, long timestamp)
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A nonzero handle means this instance is already bound to a Java object. In that
            // case, creating a second Java object is skipped.
            if (Handle != IntPtr.Zero)
                return;

            const string signature = "(Ljava/lang/String;Ljava/lang/String;J)V";
            // NewString creates local references that must be deleted. The finally block deletes
            // them even if object creation throws.
            IntPtr campaignIdHandle = JNIEnv.NewString(campaignId);
            IntPtr buttonIdHandle = JNIEnv.NewString(buttonId);
            try
            {
                // The three slots follow the signature order: first string, second string, then
                // the 64-bit timestamp.
                JniArgumentValue* args = stackalloc JniArgumentValue[3];
                args[0] = new JniArgumentValue(campaignIdHandle);
                args[1] = new JniArgumentValue(buttonIdHandle);
                args[2] = new JniArgumentValue(timestamp);
                // StartCreateInstance allocates the Java object. SetHandle must run before
                // FinishCreateInstance so that the constructor call targets this wrapper's handle.
                JniObjectReference instance = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
                SetHandle(instance.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(signature, this, args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(campaignIdHandle);
                JNIEnv.DeleteLocalRef(buttonIdHandle);
            }
        }

        [Register("component1", "()Ljava/lang/String;", "")]
        public unsafe string Component1()
        {
            // Returns the first positional component as a string. Component2 and Component3 return
            // the second string and the long in the same positional order.
            JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("component1.()Ljava/lang/String;", this, null);
            return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
        }

        [Register("component2", "()Ljava/lang/String;", "")]
        public unsafe string Component2()
        {
            JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("component2.()Ljava/lang/String;", this, null);
            return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
        }

        [Register("component3", "()J", "")]
        public unsafe long Component3()
        {
            return _members.InstanceMethods.InvokeNonvirtualInt64Method("component3.()J", this, null);
        }

        /// <summary>
        /// Asks the Java object for a new instance built from the three values given. None of them
        /// is taken from the current object.
        /// </summary>
        [Register("copy", "(Ljava/lang/String;Ljava/lang/String;J)Lcom/solretec/mobileengage/iam/model/buttonclicked/ButtonClicked;", "")]
        public unsafe ButtonClicked Copy(string campaignId, string buttonId, long timestamp)
        {
            IntPtr campaignIdHandle = JNIEnv.NewString(campaignId);
            IntPtr buttonIdHandle = JNIEnv.NewString(buttonId);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[3];
                args[0] = new JniArgumentValue(campaignIdHandle);
                args[1] = new JniArgumentValue(buttonIdHandle);
                args[2] = new JniArgumentValue(timestamp);
                JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("copy.(Ljava/lang/String;Ljava/lang/String;J)Lcom/solretec/mobileengage/iam/model/buttonclicked/ButtonClicked;", this, args);
                // GetObject wraps the new Java object and takes over its returned local reference.
                // The argument strings are still released in finally.
                return GetObject<ButtonClicked>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(campaignIdHandle);
                JNIEnv.DeleteLocalRef(buttonIdHandle);
            }
        }
    }
}
