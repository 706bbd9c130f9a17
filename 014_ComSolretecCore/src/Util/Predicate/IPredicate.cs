using System;
using Android.Runtime;

namespace Com.Solretec.Core.Util.Predicate {
    [Register("com/solretec/core/util/predicate/Predicate", "", "Com.Solretec.Core.Util.Predicate.IPredicateInvoker")]
    [global::Java.Interop.JavaTypeParameters(new string[] { "T" })]
    public interface IPredicate : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
	    // Erased to Object, so any peer object may be passed regardless of the T the Java side
	    // expects.
	    [Register("evaluate", "(Ljava/lang/Object;)Z", "GetEvaluate_Ljava_lang_Object_Handler:Com.Solretec.Core.Util.Predicate.IPredicateInvoker, core")]
	    bool Evaluate (Java.Lang.Object p0);
    }

}
