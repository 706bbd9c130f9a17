/*
 * Adds post office checks to the shared address rules. The post number and the office number must
 * be non-empty and contain no CJK ideographs or Cyrillic letters, and an office id must be chosen.
 */
using Jaldazo.Shop.ViewModels.Localization;
using Jaldazo.Utils.Base.Services;
using Jaldazo.Shop.ViewModels.Validation;
using FluentValidation;

namespace Jaldazo.Shop.ViewModels
{
    public class AustrianPostOfficeAddressViewModelValidator : AddressViewModelValidator<AustrianPostOfficeAddressViewModel>
    {
        public AustrianPostOfficeAddressViewModelValidator(ILocalizer localizer) : base(localizer)
        {
            var _languageService = ViewModelBase.LanguageService;
            RuleFor(x => x.PostNumber)
               .NotEmpty().WithTranslatedMessage(_languageService.GetTranslation("Validation_Postnumber_not_empty"))
               .Matches(@"^[^一-龥Ѐ-ӿ]*$").WithTranslatedMessage(_languageService.GetTranslation("Validation_Postnumber_invalid_format"));
            RuleFor(x => x.PostOfficeNumber)
               .NotEmpty().WithTranslatedMessage(_languageService.GetTranslation("Validation_PostOffice_not_empty"))
               .Matches(@"^[^一-龥Ѐ-ӿ]*$").WithTranslatedMessage(_languageService.GetTranslation("Validation_PostOffice_invalid_format"));
            // Reuses the message key of the packing station validator, so both address kinds show
            // the same text when nothing has been chosen.
            RuleFor(x => x.PostOfficeId)
                .NotEmpty().WithTranslatedMessage(_languageService.GetTranslation("Validation_Choose_Packstation_Postnumber"));

        }

    }
}
