/*
 * Binds a Java interface so C# code can read the feature name of any Java object implementing it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Solretec.Core.Api.Experimental {
  [global::Android.Runtime.Register ("com/solretec/core/api/experimental/FlipperFeature", "", "Com.Solretec.Core.Api.Experimental.IFlipperFeatureInvoker")]
  public interface IFlipperFeature : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
    string FeatureName {
      // The signature ()Ljava/lang/String; maps this getter to a no-argument Java method returning
      // a String.
      [global::Android.Runtime.Register ("getFeatureName", "()Ljava/lang/String;", "GetGetFeatureNameHandler:Com.Solretec.Core.Api.Experimental.IFlipperFeatureInvoker, coreapi")] get;
    }
  }
}
