using Jaldazo.UtilsStd.Enums;

namespace Jaldazo.Shop.ViewModels
{
    /// <summary>
    /// What a new customer registers with.
    /// </summary>
    public class RegisterUserViewModel : ViewModelBase
    {
        public Genera Gender { get; set; }
        public string Forename { get; set; }
        public string Name { get; set; }
        public string Email { get; set; }
        public string Password { get; set; }
    }

    public class ContactFormViewModel : ViewModelBase
    {
        public string Name { get; set; }
        public string Email { get; set; }
        public string Phone { get; set; }
        public string Subject { get; set; }
        public string Message { get; set; }
    }

    /// <summary>
    /// Starts a password reset for the e-mail address.
    /// </summary>
    public class PasswordForgottenViewModel : ViewModelBase
    {
        public string Email { get; set; }
    }

    public class HtmlTopic
    {
        public string Title { get; set; }
        public string Html { get; set; }
    }

    /// <summary>
    /// One on/off user setting, such as a newsletter or a kind of push notification.
    /// </summary>
    public class CheckboxUserSettingViewModel : ViewModelBase
    {
        private bool _isChecked;

        public string Title { get; set; }

        public bool IsChecked
        {
            get => _isChecked;
            set => SetProperty(ref _isChecked, value);
        }
    }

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
