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
    /// How much the app logs: nothing, errors, errors in detail (also cancellations and socket
    /// failures), or everything.
    /// </summary>
    public enum LogLevel
    {
        None,
        Detail,
        Verbose,
    }
}
