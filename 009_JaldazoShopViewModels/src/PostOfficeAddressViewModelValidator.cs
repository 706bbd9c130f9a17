/*
 * Applies the same rules as the packing-station validator. PostNumber must be 6 to 10 digits 0–9:
 * "0123456" passes, "12345" fails. PostOfficeNumber must be non-empty and contain no CJK
 * ideographs or Cyrillic letters. All messages are translated once, when the validator is
 * constructed.
 */
using Jaldazo.Shop.ViewModels.Localization;
using Jaldazo.Shop.ViewModels.Validation;
using FluentValidation;

namespace Jaldazo.Shop.ViewModels
{
    public class PostOfficeAddressViewModelValidator : AddressViewModelValidator<PostOfficeAddressViewModel>
    {
        public PostOfficeAddressViewModelValidator(
            ILocalizer localizer)
            : base(localizer)
        {
            var ls = ViewModelBase.LanguageService;

            RuleFor(x => x.PostNumber).NotEmpty()
                 .WithTranslatedMessage(ls.GetTranslation("Validation_Postnumber_not_empty"))
                 .Matches("^[0-9]{6,10}$")
                 .WithTranslatedMessage(ls.GetTranslation("Validation_Postnumber_not_correct_format"));

            RuleFor(x => x.PostOfficeNumber).NotEmpty()
                .WithTranslatedMessage(ls.GetTranslation("Validation_PostOffice_not_empty"))
                .Matches(@"^[^一-龥Ѐ-ӿ]*$")
                .WithTranslatedMessage(ls.GetTranslation("Validation_PostOffice_invalid_format"));
        }
    }
}
