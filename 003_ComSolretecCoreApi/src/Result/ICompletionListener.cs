/*
 * Binds a Java callback interface so C# code can receive or implement a completion notice carrying
 * a Java Throwable.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Solretec.Core.Api.Result {
  [global::Android.Runtime.Register ("com/solretec/core/api/result/CompletionListener", "", "Com.Solretec.Core.Api.Result.ICompletionListenerInvoker")]
  public interface ICompletionListener : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
    /// <summary>
    /// The (Ljava/lang/Throwable;)V signature maps this to a void Java onCompleted method taking
    /// one Throwable.
    /// </summary>
    [global::Android.Runtime.Register ("onCompleted", "(Ljava/lang/Throwable;)V", "GetOnCompleted_Ljava_lang_Throwable_Handler:Com.Solretec.Core.Api.Result.ICompletionListenerInvoker, coreapi")]
    void OnCompleted (global::Java.Lang.Throwable errorCause);
  }
}
