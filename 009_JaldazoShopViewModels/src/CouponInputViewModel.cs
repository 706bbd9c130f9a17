/*
 * Holds the coupon code a user enters; the code starts out null.
 */
namespace Jaldazo.Shop.ViewModels
{
    public class CouponInputViewModel : ViewModelBase
    {
        public string Code { get; set; } = null;
    }
}
