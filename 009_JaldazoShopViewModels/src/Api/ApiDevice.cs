namespace Jaldazo.Shop.ViewModels.Api
{
    /// <summary>
    /// Settings the shop sends for this device.
    /// </summary>
    public class ApiDeviceSettings
    {
        public LogLevel LogLevel { get; set; }
    }

    /// <summary>
    /// How much the app logs: nothing, errors (in detail also cancellations and socket failures),
    /// or information too.
    /// </summary>
    public enum LogLevel
    {
        None,
        Detail,
        Verbose,
    }

    /// <summary>
    /// The device the app runs on, as the app reports it.
    /// </summary>
    public class ApiDeviceInfo
    {
        public string Platform { get; set; }
        public string DeviceModel { get; set; }
        public string DeviceName { get; set; }
        public string VersionString { get; set; }
        public int ScreenWidth { get; set; }
        public int ScreenHeight { get; set; }
        public int ScreenDensity { get; set; }
        public string ApiVersion { get; set; }
    }

    public class ApiClientInfo
    {
        public int IdLanguage { get; set; }
    }
}
