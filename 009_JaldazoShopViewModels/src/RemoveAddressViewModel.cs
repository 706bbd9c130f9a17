/*
 * Request model pairing an ApiOrder with an integer Id; it has no logic.
 */
using Jaldazo.Shop.ViewModels.Api;

namespace Jaldazo.Shop.ViewModels
{
    public class RemoveAddressViewModel : ViewModelBase
    {
        public ApiOrder Order { get; set; }

        public int Id { get; set; }
    }
}
