/*
 * Adds nothing to RegisterUserViewModel; GuestViewModelValidator binds its rules to this type.
 */
namespace Jaldazo.Shop.ViewModels
{
    public class GuestViewModel : RegisterUserViewModel
    {
    }
}
