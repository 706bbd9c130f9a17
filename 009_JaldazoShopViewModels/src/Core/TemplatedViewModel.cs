/*
 * Subclass of ViewModelBase that declares no members, so it behaves exactly like its base.
 */
namespace Jaldazo.Shop.ViewModels.Core
{
    public class TemplatedViewModel : ViewModelBase
    {
    }
}
