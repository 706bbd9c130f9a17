/*
 * Holds app settings: the API version, key and image settings are static and shared, while UI
 * settings and device info belong to each instance, and device info stays null until set.
 */
using Jaldazo.UtilsStd;
using Jaldazo.Utils.Api;
using Jaldazo.Shop.ViewModels.Api;

namespace Jaldazo.XamarinApp.Core
{
    public class CoreSettings
    {
        public static string ApiVersion = Utils.Api.ApiVersion.V1_0;
        public static string ApiKey = "YOUR_API_KEY";

        public static ImageSettings ImageSettings { get; } = new ImageSettings();

        public UiSettings UiSettings { get; set; } = new UiSettings();

        public ApiDeviceInfo DeviceInfo { get; set; }
    }
}
