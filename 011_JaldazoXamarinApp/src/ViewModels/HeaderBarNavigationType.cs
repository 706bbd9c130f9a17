/*
 * Default is 0, so an unset field of this enum reads as Default.
 */
namespace Jaldazo.XamarinApp.ViewModels
{
    public enum HeaderBarNavigationType
    {
        Default = 0,
        Back = 1,
        Cross = 2,
        Custom = 3,
        None = 10,
    }
}
