/*
 * Exposes a Java generic callback interface to .NET; because Java erases T, the single callback
 * receives its result as a plain Java object.
 */
using System;
using Android.Runtime;
using Com.Solretec.Core.Api.Result;
using Java.Interop;
using Java.Lang;

namespace Com.Solretec.Core.Api.Result
{
    [global::Android.Runtime.Register ("com/solretec/core/api/result/ResultListener", "", "Com.Solretec.Core.Api.Result.IResultListenerInvoker")]
    [global::Java.Interop.JavaTypeParameters (new string[]{"T"})]
    public interface IResultListener : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
    {
        // The JNI signature takes java.lang.Object, so callers must cast the result to the
        // expected type.
        [global::Android.Runtime.Register ("onResult", "(Ljava/lang/Object;)V", "GetOnResult_Ljava_lang_Object_Handler:Com.Solretec.Core.Api.Result.IResultListenerInvoker, coreapi")]
        void OnResult (global::Java.Lang.Object result);
    }
}
