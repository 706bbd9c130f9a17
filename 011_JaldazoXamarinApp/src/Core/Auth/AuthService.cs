/*
 * Keeps the login state of the shop API client: tokens and the signed-in user are read from the
 * headers of every API response and mirrored into local storage and the application context. The
 * constructor restores stored tokens into the client and subscribes to its responses, so login,
 * auto-login and logout never copy tokens themselves. After login or logout the current order is
 * reloaded from the API to match the new state, and the platform layer is given the user's id or
 * told to clear it.
 */
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Jaldazo.XamarinApp.Services;
using Jaldazo.XamarinApp.Utils;
using FreshMvvm;
using Newtonsoft.Json;
using Jaldazo.Shop.ViewModels;
using Jaldazo.Shop.ViewModels.Api;

namespace Jaldazo.XamarinApp.Core.Auth
{
    public sealed class AuthService : IAuthService
    {
        private readonly IApiDataService _api;
        private readonly TypedLocalStorage _localStorage;
        private readonly IApplicationContext _applicationContext;
        private readonly IArchitectureSpecific _architectureSpecific;

        public AuthService(IApiDataService api, TypedLocalStorage localStorage, IApplicationContext applicationContext)
        {
            _api = api;
            _localStorage = localStorage;
            _applicationContext = applicationContext;

            // Taken from the container rather than the constructor, so the platform implementation
            // must be registered before this service is first resolved.
            _architectureSpecific = FreshIOC.Container.Resolve<IArchitectureSpecific>();

            api.AuthToken = localStorage.AuthToken;
            api.RefreshToken = localStorage.RefreshToken;
            api.ResponseReceived += Api_ResponseReceived;
        }

        public async Task<bool> AutoLogin(CancellationToken cancellationToken)
        {
            // Both stored tokens are needed; without either one no request is made.
            if (_localStorage.AuthToken == null || _localStorage.RefreshToken == null)
            {
                return false;
            }

            try
            {
                await _api.AutoLogin(cancellationToken);

                return true;
            }
            catch
            {
                // Any failure, cancellation included, reports not logged in instead of throwing.
                return false;
            }
        }

        public async Task<VoidType> Login(ApiLogin model)
        {
            
            await _api.Login(model);
            

            /*
             Response headers with tokens 
             are saved by _api.ResponseReceived
             event handler 
             */

            await ReloadCurrentOrder();

            var currentuser = _applicationContext.CurrentUser;

            if (currentuser != null)
            {
                // Relies on the current user set from the login response headers; without one the
                // platform is not given a contact.
                _architectureSpecific.SolretecSetContact(currentuser.Id.ToString());
            }

            return VoidType.Instance;
        }

        public async Task<VoidType> Logout()
        {
            try
            {
                
                // Returning here still runs the finally block, so tokens and user are cleared, but
                // the order reload below is skipped.
                if (_applicationContext.CurrentUser == null)
                {
                    return VoidType.Instance;
                }

                await this._api.Logout();
                _architectureSpecific.SolretecClearContact();

            }
            catch (System.Exception e)
            {
                
            }
            finally
            {
                // Runs whether logout succeeded, failed or returned early, so the local session
                // always ends.
                SetAuthToken(null);
                SetRefreshToken(null);

                SetCurrentUser(null);
            }

            await ReloadCurrentOrder();
            return VoidType.Instance;
        }

        private void RegisterPushNotifications()
        {
            // The push device token is read from local storage, with null when none is stored.
            var deviceToken = FreshIOC.Container.Resolve<ILocalStorage>().GetValue<string>(DataStoreContentType.FirebaseToken, null);
            var os = ApplicationContext.GetOperatingSystem();
            _api.RegisterForPushNotifications(deviceToken, os);
        }

        private void UnregisterPushNotifications()
        {
            var deviceToken = FreshIOC.Container.Resolve<ILocalStorage>().GetValue<string>(DataStoreContentType.FirebaseToken, null);
            var os = ApplicationContext.GetOperatingSystem();
            _api.UnregisterForPushNotifications(deviceToken, os);
        }

        public async Task<VoidType> Register(RegisterUserViewModel input)
        {
            await _api.RegisterUser(input);

            return VoidType.Instance;
        }

        private void Api_ResponseReceived(HttpResponseMessage response)
        {
            // Missing headers leave the stored values as they are; only headers that are present
            // overwrite them.
            if (TryGetHeader(response, "Auth-Token", out var authToken))
            {
                SetAuthToken(authToken);
            }

            if (TryGetHeader(response, "Refresh-Token", out var refreshToken))
            {
                SetRefreshToken(refreshToken);
            }

            if (TryGetHeader(response, "User-Info", out var userInfoToken))
            {
                try
                {
                    // A User-Info header that fails to deserialize is ignored and the previous
                    // user stays.
                    var apiUser = JsonConvert.DeserializeObject<ApiUser>(userInfoToken);
                    SetCurrentUser(apiUser);
                }
                catch (System.Exception e)
                {
                }
            }
        }

        private static bool TryGetHeader(HttpResponseMessage response, string header, out string value)
        {
            if (response.Headers.Contains(header))
            {
                // When a header repeats, only its first value is used.
                value = response.Headers.GetValues(header).First();
                return true;
            }

            value = null;
            return false;
        }

        private void SetAuthToken(string authToken)
        {
            // Client and storage are set together so the next launch restores the same tokens.
            _api.AuthToken = authToken;
            _localStorage.AuthToken = authToken;
        }

        private void SetRefreshToken(string refreshToken)
        {
            _api.RefreshToken = refreshToken;
            _localStorage.RefreshToken = refreshToken;
        }

        private void SetCurrentUser(ApiUser newUser)
        {
            _applicationContext.CurrentUser = newUser;
        }

        private async Task<VoidType> ReloadCurrentOrder()
        {
            try
            {
                // Sends the current order and replaces it with the server's version; on failure
                // the old order is kept.
                var response = await _api.OrderGetViewModel(_applicationContext.CurrentOrder);
                _applicationContext.SetCurrentOrder(response);
            }
            catch (System.Exception e)
            {
                
            }

            return VoidType.Instance;
        }
    }
}
