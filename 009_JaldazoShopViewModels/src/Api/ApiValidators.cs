/*
 * FluentValidation rules for the login and place-order requests, with every message translated
 * through ViewModelBase.LanguageService. Each message is attached to the check just before it.
 */
using FluentValidation;
using Jaldazo.Shop.ViewModels.Localization;
using Jaldazo.Shop.ViewModels.Validation;

namespace Jaldazo.Shop.ViewModels.Api
{
    public class ApiLoginValidator : BaseValidator<ApiLogin>
    {
        public ApiLoginValidator(ILocalizer localizer) : base(localizer)
        {
            var ls = ViewModelBase.LanguageService;

            // Each check on the email carries its own message: one for a missing email and one for
            // a malformed address.
            RuleFor(x => x.Email)
                .NotEmpty()
                .WithTranslatedMessage(ls.GetTranslation("Validation_Email_not_empty"))
                .EmailAddress()
                .WithTranslatedMessage(ls.GetTranslation("Validation_Email_invalid_format"));

            RuleFor(x => x.Password)
                .NotEmpty()
                .WithTranslatedMessage(ls.GetTranslation("Validation_Password_not_empty"));
        }
    }

    /// <summary>
    /// An order can be placed once it has a shipping address and a payment method.
    /// </summary>
    public class ApiPlaceOrderDataValidator : BaseValidator<ApiPlaceOrderData>
    {
        public ApiPlaceOrderDataValidator(ILocalizer localizer) : base(localizer)
        {
            var ls = ViewModelBase.LanguageService;

            RuleFor(x => x.Order)
                .NotNull()
                .WithTranslatedMessage(ls.GetTranslation("Validation_Order_not_empty"))
                .DependentRules(() =>
                {
                    RuleFor(x => x.Order.IdShippingUserAddress)
                        .NotNull()
                        .WithTranslatedMessage(ls.GetTranslation("Validation_ShippingAddress_not_empty"));
                    // For an enum, NotEmpty fails on the type's default value, so PaymentMethod
                    // must be set to some other value.
                    RuleFor(x => x.Order.PaymentMethod)
                        .NotEmpty()
                        .WithTranslatedMessage(ls.GetTranslation("Validation_PaymentMethod_not_empty"));
                });
        }
    }
}
