/*
 * Exposes a Java repository class, which turns request models into SQLite rows and back, to .NET
 * code through JNI. Managed calls go to Java methods looked up by JNI signature in the static
 * `_members` table. The static `n_` methods let Java call back into managed overrides, and each
 * `Get…Handler` method builds and caches the delegate for one of those callbacks in a `cb_` field.
 * The constructor creates and binds the Java object first. Every other method turns its arguments
 * into JNI handles, calls the Java method and wraps the returned reference as a managed object.
 */
namespace Com.Solretec.Core.Request.Model
{
    [global::Android.Runtime.Register ("com/solretec/core/request/model/RequestModelRepository", DoNotGenerateAcw=true)]
    public class RequestModelRepository : global::Com.Solretec.Core.Database.Repository.AbstractSqliteRepository
    {
        /// <summary>
        /// Callback delegate caches, one per Java method named in a Register attribute below; each
        /// stays null until its handler method is first asked for it, then is reused for every
        /// later request.
        /// </summary>
        static System.Delegate? cb_contentValuesFromItem_Lcom_solretec_core_request_model_RequestModel_;
        static System.Delegate? cb_itemFromCursor_Landroid_database_Cursor_;
        static System.Delegate? cb_contentValuesFromItem_Ljava_lang_Object_;
        /// <summary>
        /// JNI handle of the Java class itself, not of an instance; `new` hides the base
        /// repository's member of the same name.
        /// </summary>
        internal static new nint class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }


        [global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get {return _members;}
        }

        [global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override nint ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override global::System.Type ThresholdType {
            get {return _members.ManagedPeerType;}
        }

        /// <summary>
        /// Wraps a Java object that already exists; `transfer` tells whether this wrapper takes
        /// over ownership of the passed reference.
        /// </summary>
        protected RequestModelRepository (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// Keyed by the Java class name and this managed type; every Java method and constructor
        /// lookup in this class goes through this table.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members =  new global::Android.Runtime.XAPeerMembers ("com/solretec/core/request/model/RequestModelRepository", typeof (global::Com.Solretec.Core.Request.Model.RequestModelRepository));

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.solretec.core.request.model']/class[@name='RequestModelRepository']/constructor[@name='RequestModelRepository' and count(parameter)=2 and parameter[1][@type='com.solretec.core.database.helper.DbHelper'] and parameter[2][@type='com.solretec.core.handler.ConcurrentHandlerHolder']]"
        [global::Android.Runtime.Register (".ctor", "(Lcom/solretec/core/database/helper/DbHelper;Lcom/solretec/core/handler/ConcurrentHandlerHolder;)V", "")]
        public unsafe RequestModelRepository (global::Com.Solretec.Core.Database.Helper.IDbHelper? coreDbHelper, global::Com.Solretec.Core.Handler.ConcurrentHandlerHolder? concurrentHandlerHolder) : base (((global::System.IntPtr) 0), global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
        {
            // The base call above leaves the handle at zero, so a non-zero handle means a Java
            // peer is already attached to this object, and creating a second one is skipped.
            if (((global::Java.Lang.Object) this).Handle != global::System.IntPtr.Zero)
                return;

            try {
                // Two slots, one per constructor argument; a null argument is passed as a zero
                // handle, which Java receives as null.
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
                __args [0] = new global::Java.Interop.JniArgumentValue ((coreDbHelper == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) coreDbHelper).Handle);
                __args [1] = new global::Java.Interop.JniArgumentValue (((object) concurrentHandlerHolder) == null ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) concurrentHandlerHolder).Handle);
                // Passing `this.GetType()` lets a managed subclass get a Java object of its own
                // type. The handle is set, taking over the local reference, before
                // `FinishCreateInstance` runs the constructor, so that step already finds `this`
                // bound to its Java object.
                var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/solretec/core/database/helper/DbHelper;Lcom/solretec/core/handler/ConcurrentHandlerHolder;)V", this.GetType (), __args);
                SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Lcom/solretec/core/database/helper/DbHelper;Lcom/solretec/core/handler/ConcurrentHandlerHolder;)V", this, __args);
            } finally {
                // Keeps the argument wrappers from being collected while Java may still be using
                // their raw handles.
                global::System.GC.KeepAlive (coreDbHelper);
                global::System.GC.KeepAlive (concurrentHandlerHolder);
            }
        }

        /// <summary>
        /// Named in the Register attribute on `ContentValuesFromItem(RequestModel)`; the runtime
        /// calls it to get the native callback for a managed override of that method.
        /// </summary>
        static System.Delegate GetContentValuesFromItem_Lcom_solretec_core_request_model_RequestModel_Handler ()
        {
            if (cb_contentValuesFromItem_Lcom_solretec_core_request_model_RequestModel_ == null)
                cb_contentValuesFromItem_Lcom_solretec_core_request_model_RequestModel_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_ContentValuesFromItem_Lcom_solretec_core_request_model_RequestModel_);
            return cb_contentValuesFromItem_Lcom_solretec_core_request_model_RequestModel_;
        }

        /// <summary>
        /// Runs when Java calls the typed `contentValuesFromItem` on an object that has a managed
        /// override. It finds the managed `this` (asserted non-null) and wraps the item without
        /// taking ownership. It then dispatches virtually and hands the result back to Java as a
        /// new local reference.
        /// </summary>
        static nint n_ContentValuesFromItem_Lcom_solretec_core_request_model_RequestModel_ (nint jnienv, nint native__this, nint native_item)
        {
            global::Com.Solretec.Core.Request.Model.RequestModelRepository __this = global::Java.Lang.Object.GetObject<global::Com.Solretec.Core.Request.Model.RequestModelRepository> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            global::Com.Solretec.Core.Request.Model.RequestModel? item = global::Java.Lang.Object.GetObject<global::Com.Solretec.Core.Request.Model.RequestModel> (native_item, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.ContentValuesFromItem (item));
        }

        [global::Android.Runtime.Register ("contentValuesFromItem", "(Lcom/solretec/core/request/model/RequestModel;)Landroid/content/ContentValues;", "GetContentValuesFromItem_Lcom_solretec_core_request_model_RequestModel_Handler")]
        public virtual unsafe global::Android.Content.ContentValues? ContentValuesFromItem (global::Com.Solretec.Core.Request.Model.RequestModel? item)
        {
            try {
                var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                __args [0] = new global::Java.Interop.JniArgumentValue ((item == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) item).Handle);
                // Virtual invocation, so a Java subclass's override is honoured; the returned
                // local reference is handed to the wrapper with TransferLocalRef, which then owns
                // it.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("contentValuesFromItem.(Lcom/solretec/core/request/model/RequestModel;)Landroid/content/ContentValues;", this, __args);
                return global::Java.Lang.Object.GetObject<global::Android.Content.ContentValues> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            } finally {
                global::System.GC.KeepAlive (item);
            }
        }

        /// <summary>
        /// Same lazy creation and caching as the other handlers, here for the `itemFromCursor`
        /// callback.
        /// </summary>
        static System.Delegate GetItemFromCursor_Landroid_database_Cursor_Handler ()
        {
            if (cb_itemFromCursor_Landroid_database_Cursor_ == null)
                cb_itemFromCursor_Landroid_database_Cursor_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_ItemFromCursor_Landroid_database_Cursor_);
            return cb_itemFromCursor_Landroid_database_Cursor_;
        }

        /// <summary>
        /// Java-to-managed entry for `itemFromCursor`: it wraps the cursor without owning it and
        /// calls the managed method. The returned object goes back to Java as a local reference.
        /// </summary>
        static nint n_ItemFromCursor_Landroid_database_Cursor_ (nint jnienv, nint native__this, nint native_cursor)
        {
            global::Com.Solretec.Core.Request.Model.RequestModelRepository __this = global::Java.Lang.Object.GetObject<global::Com.Solretec.Core.Request.Model.RequestModelRepository> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            global::Android.Database.ICursor? cursor = global::Java.Lang.Object.GetObject<global::Android.Database.ICursor> (native_cursor, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.ItemFromCursor (cursor));
        }

        [global::Android.Runtime.Register ("itemFromCursor", "(Landroid/database/Cursor;)Lcom/solretec/core/request/model/RequestModel;", "GetItemFromCursor_Landroid_database_Cursor_Handler")]
        public override unsafe global::Java.Lang.Object? ItemFromCursor (global::Android.Database.ICursor? cursor)
        {
            try {
                var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                __args [0] = new global::Java.Interop.JniArgumentValue ((cursor == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) cursor).Handle);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("itemFromCursor.(Landroid/database/Cursor;)Lcom/solretec/core/request/model/RequestModel;", this, __args);
                // Wrapped as a plain `Java.Lang.Object`, not as RequestModel, to fit the declared
                // return type.
                return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            } finally {
                global::System.GC.KeepAlive (cursor);
            }
        }

        /// <summary>
        /// Caches the delegate for the Object-typed `contentValuesFromItem` callback, separately
        /// from the typed one.
        /// </summary>
        static System.Delegate GetContentValuesFromItem_Ljava_lang_Object_Handler ()
        {
            if (cb_contentValuesFromItem_Ljava_lang_Object_ == null)
                cb_contentValuesFromItem_Ljava_lang_Object_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_ContentValuesFromItem_Ljava_lang_Object_);
            return cb_contentValuesFromItem_Ljava_lang_Object_;
        }

        /// <summary>
        /// Entry for Java calls to the Object-typed `contentValuesFromItem`: the argument arrives
        /// as a plain Java object and is passed on to the override below.
        /// </summary>
        static nint n_ContentValuesFromItem_Ljava_lang_Object_ (nint jnienv, nint native__this, nint native_new_p0)
        {
            global::Com.Solretec.Core.Request.Model.RequestModelRepository __this = global::Java.Lang.Object.GetObject<global::Com.Solretec.Core.Request.Model.RequestModelRepository> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            global::Java.Lang.Object? new_p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_new_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.ContentValuesFromItem (new_p0));
        }

        [global::Android.Runtime.Register ("contentValuesFromItem", "(Ljava/lang/Object;)Landroid/content/ContentValues;", "GetContentValuesFromItem_Ljava_lang_Object_Handler")]
        public override unsafe global::Android.Content.ContentValues? ContentValuesFromItem (global::Java.Lang.Object? new_p0)
        {
            try {
                var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                __args [0] = new global::Java.Interop.JniArgumentValue ((new_p0 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) new_p0).Handle);
                // Calls the Java method whose parameter is typed Object; the typed RequestModel
                // overload is never reached through this call.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("contentValuesFromItem.(Ljava/lang/Object;)Landroid/content/ContentValues;", this, __args);
                return global::Java.Lang.Object.GetObject<global::Android.Content.ContentValues> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            } finally {
                // Keeps the argument's wrapper alive until the Java call has returned.
                global::System.GC.KeepAlive (new_p0);
            }
        }
    }
}
