// Stands in for Microsoft.AppCenter, .Analytics and .Crashes: no AppCenter service here; Start and the tracked errors are written to the console log.
using System;
using System.Linq;

namespace Microsoft.AppCenter
{
    public static class AppCenter
    {
        public static void Start(string appSecret, params Type[] services)
        {
            Console.Error.WriteLine($"[AppCenter] Start({appSecret}; {string.Join(", ", services.Select(s => s.Name))})");
        }
    }
}

namespace Microsoft.AppCenter.Analytics
{
    /// <summary>Named as a service in AppCenter.Start.</summary>
    public static class Analytics
    {
    }
}

namespace Microsoft.AppCenter.Crashes
{
    public static class Crashes
    {
        public static void TrackError(Exception exception)
        {
            Console.Error.WriteLine($"[AppCenter] TrackError: {exception}");
        }
    }
}
