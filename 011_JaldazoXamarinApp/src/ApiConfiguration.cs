namespace Jaldazo.XamarinApp
{
    /// <summary>
    /// Where relative image paths from the shop API are loaded from: product images from the
    /// image base, paths marked ":api:" from the API's resources.
    /// </summary>
    public static class ApiConfiguration
    {
        public static string DefaultImageBaseUrl = "https://api.shop.example/images/";

        public static string ResourceImageBaseUrl = "https://api.shop.example/resources/";
    }
}
