
namespace Jaldazo.Shop.ViewModels
{
    /// <summary>
    /// The shop's answer to a login or registration; the tokens come in the response headers.
    /// </summary>
    public class LoginViewModel : ResponseModelBase
    {
    }

    public class UpdatePasswordViewModel : ViewModelBase
    {
        public string OldPassword { get; set; }
        public string NewPassword { get; set; }
    }

    /// <summary>
    /// The user's credit: all assets, the coupon account and coupon cards, as texts to show.
    /// </summary>
    public class AssetsInfoViewModel
    {
        public string TotalAssets { get; set; }
        public string UserAssets { get; set; }
        public string CouponAccountBalance { get; set; }
        public string CouponCardBalance { get; set; }
    }
}
