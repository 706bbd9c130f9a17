/*
 * Persists values as JSON strings in Xamarin.Essentials Preferences. The overloads keyed by
 * DataStoreContentType forward to the string-keyed ones, using the member name as the key.
 */
using System;
using Jaldazo.XamarinApp.Core;
using Newtonsoft.Json;

namespace Jaldazo.XamarinApp.Services
{
    public class LocalStorage : ILocalStorage
    {
        public void SetValue<T>(string key, T value)
        {
            var settings = new JsonSerializerSettings
            {
                TypeNameHandling = TypeNameHandling.All
            };
            var wrapped = JsonConvert.SerializeObject(value, settings);
            Xamarin.Essentials.Preferences.Set(key, wrapped);
        }

        public T GetValue<T>(string key, T fallback = default)
        {
            // A missing key comes back as null and returns the fallback without any
            // deserialization.
            var wrapped = Xamarin.Essentials.Preferences.Get(key, null);
            if (wrapped != null)
            {
                var settings = new JsonSerializerSettings
                {
                    TypeNameHandling = TypeNameHandling.All
                };
                return JsonConvert.DeserializeObject<T>(wrapped, settings);
            }
            return fallback;
        }

        public bool ContainsKey(string key)
        {
            return Xamarin.Essentials.Preferences.ContainsKey(key);
        }

        public void Remove(string key)
        {
            Xamarin.Essentials.Preferences.Remove(key);
        }

        /// <summary>
        /// For example, DataStoreContentType.AuthToken is stored under the key "AuthToken".
        /// </summary>
        public void SetValue<T>(DataStoreContentType key, T value) => SetValue(key.ToString(), value);
        public T TryGetValue<T>(DataStoreContentType key, Func<T> fallback = null) where T : class
        {
            try
            {
                // A stored null and a deserialization exception both fall back to the factory;
                // with no factory, the result is null.
                return GetValue(key, default(T)) ?? fallback?.Invoke();
            }
            catch (Exception)
            {
                return fallback?.Invoke();
            }
        }
        public T GetValue<T>(DataStoreContentType key, T value) => GetValue(key.ToString(), value);
        public bool ContainsKey(DataStoreContentType key) => ContainsKey(key.ToString());
        public void Remove(DataStoreContentType key) => Remove(key.ToString());
    }
}
