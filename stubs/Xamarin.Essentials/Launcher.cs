// Stands in for Xamarin.Essentials' Browser, Launcher, Share and Vibration: the device's other apps and vibrator are not here; what they are asked is logged.
using System;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public enum BrowserLaunchMode
    {
        SystemPreferred,
        External
    }

    public static class Browser
    {
        public static Task OpenAsync(string uri, BrowserLaunchMode launchMode) => OpenAsync(new Uri(uri), launchMode);

        public static Task OpenAsync(Uri uri, BrowserLaunchMode launchMode = BrowserLaunchMode.SystemPreferred)
        {
            Console.Error.WriteLine($"[Browser] open {uri} ({launchMode})");
            return Task.CompletedTask;
        }
    }

    public static class Launcher
    {
        public static Task OpenAsync(Uri uri)
        {
            Console.Error.WriteLine($"[Launcher] open {uri}");
            return Task.CompletedTask;
        }
    }

    public class ShareTextRequest
    {
        public string Text { get; set; }

        public string Title { get; set; }
    }

    public static class Share
    {
        public static Task RequestAsync(string text) => RequestAsync(new ShareTextRequest { Text = text });

        public static Task RequestAsync(ShareTextRequest request)
        {
            Console.Error.WriteLine($"[Share] {request.Title}: {request.Text}");
            return Task.CompletedTask;
        }
    }

    /// <summary>This machine has no vibrator; a vibration does nothing.</summary>
    public static class Vibration
    {
        public static void Vibrate()
        {
        }

        public static void Vibrate(TimeSpan duration)
        {
        }
    }

    /// <summary>Thrown for a device feature this device lacks.</summary>
    public class FeatureNotSupportedException : NotSupportedException
    {
    }
}
