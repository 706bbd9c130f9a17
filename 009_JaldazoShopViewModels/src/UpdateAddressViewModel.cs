/*
 * Adds nothing to RegisterAddressViewModel, so it also satisfies
 * RegisterAddressViewModelValidator's type constraint.
 */
namespace Jaldazo.Shop.ViewModels
{
    public class UpdateAddressViewModel : RegisterAddressViewModel
    {
    }
}
