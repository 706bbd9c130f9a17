/*
 * Runs a page's async load delegate at most once until it succeeds, then again only after
 * SetDirty. An int with three states, updated through Interlocked.CompareExchange, lets only the
 * call that moves it from NotLoaded to LoadInProgress run the delegate. Calls during a load or
 * after success do nothing. A false result or an exception returns it to NotLoaded so the next
 * Load retries, and exceptions go to App Center Crashes. ToString reports the page name and
 * current state.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Threading;
using System.Threading.Tasks;

using Microsoft.AppCenter.Crashes;

namespace Jaldazo.XamarinApp.ViewModels
{
    public sealed class PageLoad
    {
        private readonly string _pageName;
        private readonly Func<Task<bool>> _loadFunc;

        private const int NotLoaded = 0;
        private const int LoadInProgress = 1;
        private const int Loaded = 2;

        /// <summary>
        /// Holds NotLoaded, LoadInProgress or Loaded; an int so Interlocked can swap it atomically.
        /// </summary>
        private int _isLoaded;

        public PageLoad(string pageName, Func<Task<bool>> loadFunc)
        {
            if (loadFunc == null)
            {
                throw new ArgumentNullException(nameof(loadFunc));
            }

            _pageName = pageName;
            _loadFunc = loadFunc;    
        }

        public void SetDirty()
        {
            // Resets without checking the current state, so the next Load runs the delegate again.
            _isLoaded = NotLoaded;
        }

        [SuppressMessage("Style", "VSTHRD100:Avoid async void methods", Justification = "Fire and forget")]
        public async void Load()
        {
            try
            {
                // Only the call that finds NotLoaded runs the delegate; for example, a second Load
                // during an await sees 1, skips the load and returns.
                if (Interlocked.CompareExchange(ref _isLoaded, LoadInProgress, NotLoaded) == NotLoaded)
                {
                    if (await _loadFunc())
                    {
                        _isLoaded = Loaded;
                    }
                    else
                    {
                        // False means the load did not succeed, so the next Load tries again.
                        _isLoaded = NotLoaded;
                    }
                }
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
                // A thrown load is also retried on the next Load, after being reported to App
                // Center.
                _isLoaded = NotLoaded;
            }
        }

        public override string ToString()
        {
            switch (_isLoaded)
            {
                case NotLoaded:
                    return _pageName + ": " + nameof(NotLoaded);
                case LoadInProgress:
                    return _pageName + ": " + nameof(LoadInProgress);
                case Loaded:
                    return _pageName + ": " + nameof(Loaded);
            }

            // Reached only for a value outside the three states.
            return _pageName + ": Unknown";
        }
    }
}
