/*
 * Reads the tracking permission status asynchronously and requests it, delivering the outcome to a
 * callback.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Essentials;

namespace Jaldazo.XamarinApp.Services
{
    public interface IAppTrackingTransparencyService
    {
        Task<PermissionStatus> CheckStatusAsync();

        void Request(Action<PermissionStatus> completionAction);
    }
}
