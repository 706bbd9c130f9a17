/*
 * Exposes the stored auth, refresh and device tokens as string properties over an injected
 * ILocalStorage, each keyed by its DataStoreContentType member.
 */
using Jaldazo.XamarinApp.Core;
using Jaldazo.XamarinApp.Services;
using Newtonsoft.Json;

namespace Jaldazo.XamarinApp.Services
{
    public class TypedLocalStorage
    {
        private readonly ILocalStorage _localStorage;

        public TypedLocalStorage(ILocalStorage localStorage)
        {
            _localStorage = localStorage;
        }

        /// <summary>
        /// Every get and set goes straight to storage with no caching, and a token that was never
        /// stored reads as null.
        /// </summary>
        public string AuthToken
        {
            get => _localStorage.GetValue<string>(DataStoreContentType.AuthToken, null);
            set => _localStorage.SetValue(DataStoreContentType.AuthToken, value);
        }

        public string RefreshToken
        {
            get => _localStorage.GetValue<string>(DataStoreContentType.RefreshToken, null);
            set => _localStorage.SetValue(DataStoreContentType.RefreshToken, value);
        }

        public string DeviceToken
        {
            get => _localStorage.GetValue<string>(DataStoreContentType.DeviceToken, null);
            set => _localStorage.SetValue(DataStoreContentType.DeviceToken, value);
        }
    }
}
