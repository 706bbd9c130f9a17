/*
 * Carries the result of startup loading: the API version check and whether the user was logged in
 * automatically.
 */
namespace Jaldazo.XamarinApp.Core
{
    public class StartupLoadDataResult
    {
        public Shop.Api.ApiVersionCheck VersionCheck { get; set; }
        public bool IsAutoLoggedIn { get; set; }
    }
}
