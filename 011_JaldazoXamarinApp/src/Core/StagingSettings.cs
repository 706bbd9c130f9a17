using System.Collections.Generic;

namespace Jaldazo.XamarinApp.Core
{
    /// <summary>
    /// The staging API host and the device IDs that are treated as staging devices.
    /// </summary>
    public static class StagingSettings
    {
        public static string Domain = "apiv1x.shop.example/";

        public static List<string> DeviceIds = new List<string>
        {
            "00008030-00060DD82EBA802E", // iPhone X
            "00008110-00167CC23663801E", // iPhone 7 Plus
            "532EECED-50AC-4B53-B23B-373253E2BEB1", // Mobile Central Test Emulator
            "7E5E07C6-33AA-44C9-B41D-88D5C72139EF" //App Center Screenshot
        };
    }
}
