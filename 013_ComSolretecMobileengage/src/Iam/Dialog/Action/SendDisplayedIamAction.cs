/*
 * Exposes the Java class SendDisplayedIamAction to managed code as a JNI peer that implements
 * IOnDialogShownAction. Calls run in both directions through one shared JniPeerMembers cache. A
 * managed call to Execute turns its three strings into Java strings and invokes the Java execute
 * method. A Java call to execute on an object with a managed peer goes through n_Execute, which
 * converts the arguments back and calls the virtual Execute, so a managed override runs. The
 * constructor only wraps an existing Java reference.
 */
using System;
using System.Text;
using Java.Lang;

namespace Com.Solretec.Mobileengage.Iam.Dialog.Action
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.solretec.mobileengage.iam.dialog.action']/class[@name='SendDisplayedIamAction']"
    [global::Android.Runtime.Register("com/solretec/mobileengage/iam/dialog/action/SendDisplayedIamAction", DoNotGenerateAcw = true)]
    public class SendDisplayedIamAction : global::Java.Lang.Object, global::Com.Solretec.Mobileengage.Iam.Dialog.Action.IOnDialogShownAction
    {
        /// <summary>
        /// Bound to the Java class name; the class handle, the peer type and the lookup of the
        /// execute method ID all come from this one instance.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers("com/solretec/mobileengage/iam/dialog/action/SendDisplayedIamAction", typeof(SendDisplayedIamAction));

        /// <summary>
        /// Raw JNI handle of the Java class, taken from the shared peer members.
        /// </summary>
        internal static new IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// Java class handle reported to the Java.Lang.Object base, the same one class_ref returns.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Managed type reported alongside ThresholdClass; both come from the same peer members.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java object; transfer decides whether this wrapper takes over the JNI
        /// reference it is given.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2037:Avoid unreferenced constructors.", Justification = "Reflection can access the JNI constructor")]
        protected SendDisplayedIamAction(IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }


        /// <summary>
        /// Cached callback delegate, built on first request and reused afterwards.
        /// </summary>
        static Delegate? cb_execute_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;

        /// <summary>
        /// Named in the Register attribute on Execute, so the runtime calls it to get the native
        /// callback for Java's execute.
        /// </summary>
        static Delegate GetExecute_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler()
        {
            if (cb_execute_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == null)
                cb_execute_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate((_JniMarshal_PPLLL_V)n_Execute_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_);
            return cb_execute_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
        }

        /// <summary>
        /// Entry point from Java: all four handles are read with DoNotTransfer, so the Java side
        /// keeps ownership of them, and the final call is virtual so an override of Execute
        /// receives the converted strings.
        /// </summary>
        static void n_Execute_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_campaignId, IntPtr native_sid, IntPtr native_url)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Solretec.Mobileengage.Iam.Dialog.Action.SendDisplayedIamAction>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            var campaignId = global::Android.Runtime.JNIEnv.GetString(native_campaignId, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            var sid = global::Android.Runtime.JNIEnv.GetString(native_sid, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            var url = global::Android.Runtime.JNIEnv.GetString(native_url, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            __this.Execute(campaignId, sid, url);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.solretec.mobileengage.iam.dialog.action']/class[@name='SendDisplayedIamAction']/method[@name='execute' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
        [global::Android.Runtime.Register("execute", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "GetExecute_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler")]
        public virtual unsafe void Execute(string campaignId, string sid, string url)
        {
            // JNI name and signature: three java.lang.String parameters and a void return.
            const string __id = "execute.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V";
            IntPtr native_campaignId = global::Android.Runtime.JNIEnv.NewString(campaignId);
            IntPtr native_sid = global::Android.Runtime.JNIEnv.NewString(sid);
            IntPtr native_url = global::Android.Runtime.JNIEnv.NewString(url);
            try
            {
                // Slot order must match the signature, so the arguments go in as campaignId, sid,
                // url.
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[3];
                __args[0] = new global::Java.Interop.JniArgumentValue(native_campaignId);
                __args[1] = new global::Java.Interop.JniArgumentValue(native_sid);
                __args[2] = new global::Java.Interop.JniArgumentValue(native_url);
                // Virtual dispatch lets Java pick the execute of the object's runtime class.
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                // Runs even if the Java call throws, so the three local references from NewString
                // are always released.
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_campaignId);
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_sid);
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_url);
            }
        }
    }
}
