/*
 * Extends the shared address rules with two packing station checks. The station number must be
 * non-empty and free of CJK ideographs and Cyrillic letters, and a station id must be chosen.
 */
using Jaldazo.Shop.ViewModels.Localization;
using Jaldazo.Utils.Base.Services;
using Jaldazo.Shop.ViewModels.Validation;
using FluentValidation;

namespace Jaldazo.Shop.ViewModels
{
    public class AustrianPackingStationAddressViewModelValidator : AddressViewModelValidator<AustrianPackingStationAddressViewModel>
    {
        public AustrianPackingStationAddressViewModelValidator(ILocalizer localizer) : base(localizer)
        {
            var _languageService = ViewModelBase.LanguageService;
            // The negated character class rejects any value with a character in either range. An
            // empty value is caught first by NotEmpty.
            RuleFor(x => x.PackStationNumber)
               .NotEmpty().WithTranslatedMessage(_languageService.GetTranslation("Validation_Packstation_not_empty"))
               .Matches(@"^[^一-龥Ѐ-ӿ]*$").WithTranslatedMessage(_languageService.GetTranslation("Validation_Packstation_invalid_format"));
            RuleFor(x => x.PackStationId)
                .NotEmpty().WithTranslatedMessage(_languageService.GetTranslation("Validation_Choose_Packstation_Postnumber"));

        }

    }
}
