/*
 * Binds a Java interface so C# code can read notification settings from a Java object: a boolean
 * enabled flag, an int importance and a list of ChannelSettings, each through the Java getter
 * named in its Register attribute.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Solretec.Core.Api.Notification {
  [global::Android.Runtime.Register ("com/solretec/core/api/notification/NotificationSettings", "", "Com.Solretec.Core.Api.Notification.INotificationSettingsInvoker")]
  public interface INotificationSettings : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
    bool AreNotificationsEnabled {
      [global::Android.Runtime.Register ("getAreNotificationsEnabled", "()Z", "GetGetAreNotificationsEnabledHandler:Com.Solretec.Core.Api.Notification.INotificationSettingsInvoker, coreapi")] get;
    }
    global::System.Collections.Generic.IList<ChannelSettings> ChannelSettings {
      // Java returns an untyped java.util.List here, exposed to C# as an IList of ChannelSettings.
      [global::Android.Runtime.Register ("getChannelSettings", "()Ljava/util/List;", "GetGetChannelSettingsHandler:Com.Solretec.Core.Api.Notification.INotificationSettingsInvoker, coreapi")] get;
    }

    int Importance {
      [global::Android.Runtime.Register ("getImportance", "()I", "GetGetImportanceHandler:Com.Solretec.Core.Api.Notification.INotificationSettingsInvoker, coreapi")] get;
    }
  }
}
