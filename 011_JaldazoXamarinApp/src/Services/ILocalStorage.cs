/*
 * Typed key-value storage addressed by string keys or by DataStoreContentType values; both key
 * forms offer contains, get with fallback, set and remove, and TryGetValue takes a fallback
 * factory limited to reference types.
 */
using Jaldazo.XamarinApp.Core;
using System;

namespace Jaldazo.XamarinApp.Services
{
    public interface ILocalStorage
    {
        bool ContainsKey(string key);

        T GetValue<T>(string key, T fallback = default);

        void SetValue<T>(string key, T value);

        void Remove(string key);

        bool ContainsKey(DataStoreContentType key);

        T TryGetValue<T>(DataStoreContentType key, Func<T> fallback = null) where T : class;

        T GetValue<T>(DataStoreContentType key, T fallback = default);

        void SetValue<T>(DataStoreContentType key, T value);

        void Remove(DataStoreContentType key);
    }
}
