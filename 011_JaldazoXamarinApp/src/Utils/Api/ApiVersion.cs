namespace Jaldazo.XamarinApp.Utils.Api
{
    /// <summary>
    /// Versions of the shop web API that the app speaks.
    /// </summary>
    public static class ApiVersion
    {
        public const string V1_0 = "1.0";
    }
}
