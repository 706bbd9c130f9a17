// Stands in for Xamarin.Essentials' PermissionStatus: the answer to a permission request.
namespace Xamarin.Essentials
{
    public enum PermissionStatus
    {
        Unknown,
        Denied,
        Granted
    }
}
