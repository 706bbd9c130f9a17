// Stands in for Xamarin.Essentials' DeviceInfo, DeviceDisplay and AppInfo: this machine, running the Android head, is the device; the app's version comes from its package manifest.
using System;
using System.IO;
using System.Xml.Linq;

namespace Xamarin.Essentials
{
    public struct DevicePlatform : IEquatable<DevicePlatform>
    {
        private readonly string _name;

        private DevicePlatform(string name)
        {
            _name = name;
        }

        public static DevicePlatform Android { get; } = new DevicePlatform("Android");

        public static DevicePlatform iOS { get; } = new DevicePlatform("iOS");

        public bool Equals(DevicePlatform other) => _name == other._name;

        public override bool Equals(object obj) => obj is DevicePlatform other && Equals(other);

        public override int GetHashCode() => _name?.GetHashCode() ?? 0;

        public override string ToString() => _name ?? string.Empty;

        public static bool operator ==(DevicePlatform left, DevicePlatform right) => left.Equals(right);

        public static bool operator !=(DevicePlatform left, DevicePlatform right) => !left.Equals(right);
    }

    public static class DeviceInfo
    {
        /// <summary>The app runs here as its Android head on the host stand-in.</summary>
        public static DevicePlatform Platform => DevicePlatform.Android;

        public static string Manufacturer => "Host";

        public static string Model => System.Runtime.InteropServices.RuntimeInformation.OSDescription;

        public static string Name => Environment.MachineName;

        public static string VersionString => Environment.OSVersion.Version.ToString();
    }

    public struct DisplayInfo
    {
        public DisplayInfo(double width, double height, double density)
        {
            Width = width;
            Height = height;
            Density = density;
        }

        public double Width { get; }

        public double Height { get; }

        public double Density { get; }
    }

    public static class DeviceDisplay
    {
        /// <summary>The host's screen is text, so it reports a plain phone screen: 1080 x 1920 pixels at density 3.</summary>
        public static DisplayInfo MainDisplayInfo => new DisplayInfo(1080, 1920, 3);
    }

    public static class AppInfo
    {
        private static readonly string ManifestPath = Path.Combine(AppContext.BaseDirectory, "AndroidManifest.xml");

        /// <summary>The app package's manifest, which the Android head puts beside the program (none when the app runs without it).</summary>
        private static readonly XElement Manifest = File.Exists(ManifestPath) ? XElement.Load(ManifestPath) : new XElement("manifest");

        private static string Attribute(string name) => (string)Manifest.Attribute(XNamespace.Get("http://schemas.android.com/apk/res/android") + name);

        /// <summary>The package's versionName, as on Android.</summary>
        public static string VersionString => Attribute("versionName");

        /// <summary>The package's versionCode, as on Android.</summary>
        public static string BuildString => Attribute("versionCode");
    }
}
