using System.Collections.Generic;
using Android.Runtime;
using Java.Lang;

namespace Com.Solretec.Core.Util.Log.Entry {

    [Register("com/solretec/core/util/log/entry/LogEntry", "", "Com.Solretec.Core.Util.Log.Entry.ILogEntryInvoker")]
    public interface ILogEntry : IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
	    /// <summary>
	    /// Maps a java.util.Map to an IDictionary; values stay Java objects and need casting.
	    /// </summary>
	    IDictionary<string, Java.Lang.Object> Data {
	        [Register ("getData", "()Ljava/util/Map;", "GetGetDataHandler:Com.Solretec.Core.Util.Log.Entry.ILogEntryInvoker, core")]
	        get;
	    }
	    /// <summary>
	    /// Topic and Data come from separate JNI calls, so each read crosses into Java.
	    /// </summary>
	    string Topic {
	        [Register ("getTopic", "()Ljava/lang/String;", "GetGetTopicHandler:Com.Solretec.Core.Util.Log.Entry.ILogEntryInvoker, core")]
	        get;
	    }
    }
}
