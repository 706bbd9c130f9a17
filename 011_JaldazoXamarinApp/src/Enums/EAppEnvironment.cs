/*
 * Environment the app runs in, either live or staging.
 */
namespace Jaldazo.XamarinApp.Enums
{
    public enum EAppEnvironment
    {
        Live,
        Staging,
    }
}
