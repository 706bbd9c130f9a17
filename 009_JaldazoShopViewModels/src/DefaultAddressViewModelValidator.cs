/*
 * Validates the default address form. Street is always required. The house number is checked only
 * when the model's HouseNumberIsRequired flag is set, and the addition only when one was entered.
 * All three reject CJK ideographs and Cyrillic letters.
 */
using Jaldazo.Shop.ViewModels.Localization;
using Jaldazo.Shop.ViewModels.Validation;
using FluentValidation;

namespace Jaldazo.Shop.ViewModels
{
    public class DefaultAddressViewModelValidator : AddressViewModelValidator<DefaultAddressViewModel>
    {
        public DefaultAddressViewModelValidator(
            ILocalizer localizer)
            : base(localizer)
        {
            // Every message below is translated here, once, when the validator is built, so it
            // keeps the language active at that moment.
            var ls = ViewModelBase.LanguageService;

            When(x => 
                !string.IsNullOrEmpty(x.Addition), () =>
                RuleFor(x => x.Addition).Matches(@"^[^一-龥Ѐ-ӿ]*$")
                    .WithTranslatedMessage(ls.GetTranslation("Validation_Addition_invalid_format")));

            RuleFor(x => x.Street).NotEmpty().WithTranslatedMessage(ls.GetTranslation("Validation_Street_not_empty"))
                .Matches(@"^[^一-龥Ѐ-ӿ]*$").WithTranslatedMessage(ls.GetTranslation("Validation_Street_invalid_format"));
            
            When(x => 
                x.HouseNumberIsRequired, () =>
                RuleFor(x => x.HouseNumber).NotEmpty().WithTranslatedMessage(ls.GetTranslation("Validation_Housenumber_not_empty"))
                    .Matches(@"^[^一-龥Ѐ-ӿ]*$").WithTranslatedMessage(ls.GetTranslation("Validation_Housenumber_invalid_format")));
        }
    }
}
