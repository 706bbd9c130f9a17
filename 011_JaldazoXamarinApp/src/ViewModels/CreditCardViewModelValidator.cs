/*
 * Declares validation rules for CreditCardViewModel: every field must be non-empty and must also
 * match a pattern. Each failure carries its own message, taken from the language service's
 * translations when the validator is built.
 */
using Jaldazo.Shop.ViewModels.Localization;
using Jaldazo.Shop.ViewModels.Validation;
using Jaldazo.Utils.Base.Services;
using FluentValidation;

namespace Jaldazo.XamarinApp.ViewModels
{
    public class CreditCardViewModelValidator : BaseValidator<CreditCardViewModel>
    {
        public CreditCardViewModelValidator(ILocalizer localizer, ILanguageService ls) : base(localizer)
        {
            RuleFor(x => x.CardNumber).NotEmpty().WithTranslatedMessage(ls.Translations["Validation_checkout_creditcard_CardNumber_empty"]).Matches(".{12,24}").WithTranslatedMessage(ls.Translations["Validation_checkout_creditcard_cardnumber"]);
            RuleFor(x => x.CVM).NotEmpty().WithTranslatedMessage(ls.Translations["Validation_checkout_creditcard_CVM_not_empty"]).Matches("[0-9]{3,4}").WithTranslatedMessage(ls.Translations["Validation_checkout_creditcard_validation"]);
            RuleFor(x => x.ExpYear).NotEmpty().WithTranslatedMessage(ls.Translations["Validation_checkout_creditcard_year_not_empty"]).Matches("[0-9]{1,4}").WithTranslatedMessage(ls.Translations["Validation_checkout_creditcard_year"]);
            // Only this pattern is anchored, so the whole value must be a month from 1 to 12 with
            // an optional leading zero. For example, "7", "07" and "12" pass, while "13", "00" and
            // "007" fail.
            RuleFor(x => x.ExpMonth).NotEmpty().WithTranslatedMessage(ls.Translations["Validation_checkout_creditcard_month_not_empty"]).Matches(@"^(0?[1-9]|1[012])$").WithTranslatedMessage(ls.Translations["Validation_checkout_creditcard_month"]);
        }
    }
}
