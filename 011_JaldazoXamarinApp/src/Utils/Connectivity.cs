/*
 * Extension methods that keep retrying a page's API call while failures look like network loss,
 * showing the connection-lost page before each retry. They stop quietly once the page's
 * cancellation token fires. Other errors propagate to the caller.
 */
using System;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading.Tasks;
using Jaldazo.XamarinApp.ViewModels;
using Xamarin.Essentials;

namespace Jaldazo.XamarinApp.Utils
{
    static class Connectivity
    {
        /// <summary>
        /// Wraps a call that has no result into the generic loop, which returns null for it.
        /// </summary>
        public static async Task<VoidType> RepeatableDataLoad(this BasePageModel containingPage, Func<Task> apiCall)
        {
            await containingPage.RepeatableDataLoad(async () =>
            {
                await apiCall();
                return (object)null;
            });
            return VoidType.Instance;
        }
        
        public static async Task<T> RepeatableDataLoad<T>(this BasePageModel containingPage, Func<Task<T>> apiCall)
        {
            while (true)
            {

                // Read again on every attempt, so each retry sees the page's current token.
                var cancellationToken = containingPage.CancellationWhenPageDisappears;

                try
                {
                    // If the page is already gone, returns default(T) without calling the API.
                    if (cancellationToken.IsCancellationRequested)
                        return default;
                    
                    return await apiCall();
                }
                catch (OperationCanceledException operationCanceledException)
                {
                    // Only cancellation from the page's own token ends the loop. Other
                    // cancellations, such as a request timeout, count as connection loss and
                    // trigger a retry.
                    if (operationCanceledException.CancellationToken == cancellationToken)
                    {
                        return default;
                    }
                    else
                    {
                        // The retry starts after the awaited connection-lost page completes.
                        await BasePageModel.ShowConnectionLostPage(null);
                    }
                }
                catch (Exception err)
                {
                    if (IsNetworkNotAvailableException(err))
                    {
                        await BasePageModel.ShowConnectionLostPage(null);
                    }
                    else
                    {
                        throw;
                    }
                }
                finally
                {
                    cancellationToken = default;
                }
            }
        }

        public static bool IsNetworkNotAvailableException(Exception err)
        {
            if (err == null)
                return false;

            // A timed-out socket always counts as network loss. Host-not-found counts only when
            // the device reports no internet, so a bad host name on a working network is rethrown.
            if (err is SocketException sockEx)
            {
                if (sockEx.SocketErrorCode == SocketError.TimedOut)
                    return true;

                if (sockEx.SocketErrorCode == SocketError.HostNotFound && !HasNetworkConnectivity())
                    return true;
            }

            // Wrapped errors are unwrapped recursively: an HttpRequestException whose inner
            // SocketException timed out returns true.
            if (err is HttpRequestException httpEx && IsNetworkNotAvailableException(httpEx.InnerException))
            {
                return true;
            }

            if (err is OperationCanceledException opEx && IsNetworkNotAvailableException(opEx.InnerException))
            {
                return true;
            }

            return false;
        }


        public static bool HasNetworkConnectivity()
        {
            try
            {
                // Only full internet access counts. Limited or local access, and any exception
                // from the platform query, yield false.
                return Xamarin.Essentials.Connectivity.NetworkAccess == NetworkAccess.Internet;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
