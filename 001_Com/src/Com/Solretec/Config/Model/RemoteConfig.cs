/*
 * Wraps a Java RemoteConfig object whose members all return strings: seven service URL getters and
 * seven component methods. Each of them goes through InvokeStringGetter, which calls the Java
 * method by a name-and-signature key without virtual dispatch and turns the returned reference
 * into a managed string. An instance either wraps an existing Java reference through the internal
 * constructor or creates a new Java object through the public no-argument constructor.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Solretec.Config.Model {
    [global::Android.Runtime.Register ("com/solretec/config/model/RemoteConfig", DoNotGenerateAcw=true)]
    public sealed class RemoteConfig : global::Java.Lang.Object {
        /// <summary>
        /// Peer metadata keyed on the Java class name. The constructor and every string getter
        /// resolve their JNI methods through it.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/solretec/config/model/RemoteConfig", typeof (RemoteConfig));

        internal static IntPtr class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        [System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Never)]
        protected override Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        internal RemoteConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// Links the public constructor to the Java no-argument constructor with signature ()V.
        /// </summary>
        [Register (".ctor", "()V", "")]
        public unsafe RemoteConfig () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string __id = "()V";

            // If a handle is already attached when this body runs, that Java object is kept and no
            // second one is created.
            if (base.Handle != IntPtr.Zero)
                return;

            // StartCreateInstance builds the Java object, SetHandle takes ownership of the
            // returned local reference, and FinishCreateInstance completes construction for this
            // peer. The three calls must run in this order, because the last one needs the handle
            // already set.
            var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance (__id, this, null);
        }

        /// <summary>
        /// The id has the form "method.signature", for example
        /// "getPredictServiceUrl.()Ljava/lang/String;". The null argument list matches these
        /// no-parameter methods, and TransferLocalRef frees the returned reference once it has been
        /// converted.
        /// </summary>
        static unsafe string InvokeStringGetter (string id, RemoteConfig self)
        {
            var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (id, self, null);
            return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// The Register attribute ties each getter to its Java method name and signature, and the
        /// same pair is joined with a dot to form the InvokeStringGetter key.
        /// </summary>
        public string ClientServiceUrl {
            [Register ("getClientServiceUrl", "()Ljava/lang/String;", "")]
            get { return InvokeStringGetter ("getClientServiceUrl.()Ljava/lang/String;", this); }
        }

        public string DeepLinkServiceUrl {
            [Register ("getDeepLinkServiceUrl", "()Ljava/lang/String;", "")]
            get { return InvokeStringGetter ("getDeepLinkServiceUrl.()Ljava/lang/String;", this); }
        }

        public string EventServiceUrl {
            [Register ("getEventServiceUrl", "()Ljava/lang/String;", "")]
            get { return InvokeStringGetter ("getEventServiceUrl.()Ljava/lang/String;", this); }
        }

        public string InboxServiceUrl {
            [Register ("getInboxServiceUrl", "()Ljava/lang/String;", "")]
            get { return InvokeStringGetter ("getInboxServiceUrl.()Ljava/lang/String;", this); }
        }

        public string MessageInboxServiceUrl {
            [Register ("getMessageInboxServiceUrl", "()Ljava/lang/String;", "")]
            get { return InvokeStringGetter ("getMessageInboxServiceUrl.()Ljava/lang/String;", this); }
        }

        public string MobileEngageV2ServiceUrl {
            [Register ("getMobileEngageV2ServiceUrl", "()Ljava/lang/String;", "")]
            get { return InvokeStringGetter ("getMobileEngageV2ServiceUrl.()Ljava/lang/String;", this); }
        }

        public string PredictServiceUrl {
            [Register ("getPredictServiceUrl", "()Ljava/lang/String;", "")]
            get { return InvokeStringGetter ("getPredictServiceUrl.()Ljava/lang/String;", this); }
        }

        /// <summary>
        /// component1 to component7 are plain Java methods that return strings. Which value each
        /// one returns is decided on the Java side, not here.
        /// </summary>
        [Register ("component1", "()Ljava/lang/String;", "")]
        public string Component1 () => InvokeStringGetter ("component1.()Ljava/lang/String;", this);

        [Register ("component2", "()Ljava/lang/String;", "")]
        public string Component2 () => InvokeStringGetter ("component2.()Ljava/lang/String;", this);

        [Register ("component3", "()Ljava/lang/String;", "")]
        public string Component3 () => InvokeStringGetter ("component3.()Ljava/lang/String;", this);

        [Register ("component4", "()Ljava/lang/String;", "")]
        public string Component4 () => InvokeStringGetter ("component4.()Ljava/lang/String;", this);

        [Register ("component5", "()Ljava/lang/String;", "")]
        public string Component5 () => InvokeStringGetter ("component5.()Ljava/lang/String;", this);

        [Register ("component6", "()Ljava/lang/String;", "")]
        public string Component6 () => InvokeStringGetter ("component6.()Ljava/lang/String;", this);

        [Register ("component7", "()Ljava/lang/String;", "")]
        public string Component7 () => InvokeStringGetter ("component7.()Ljava/lang/String;", this);
    }
}
