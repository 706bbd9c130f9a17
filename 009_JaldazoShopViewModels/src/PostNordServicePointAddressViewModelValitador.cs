/*
 * Requires a service point to be chosen. ServicePointId must be non-empty and contain no CJK
 * ideographs or Cyrillic letters, with messages translated once when the validator is built.
 */
using Jaldazo.Shop.ViewModels.Localization;
using Jaldazo.Shop.ViewModels.Validation;
using FluentValidation;

namespace Jaldazo.Shop.ViewModels
{
    public class PostNordServicePointAddressViewModelValitador : AddressViewModelValidator<PostNordServicePointAddressViewModel>
    {
        public PostNordServicePointAddressViewModelValitador(ILocalizer localizer)
            : base(localizer)
        {
            var ls = ViewModelBase.LanguageService;

            RuleFor(x => x.ServicePointId).NotEmpty()
                .WithTranslatedMessage(ls.GetTranslation("Validation_Choose_Packstation_Postnumber"))
                .Matches(@"^[^一-龥Ѐ-ӿ]*$")
                .WithTranslatedMessage(ls.GetTranslation("Validation_ServicePointId_invalid_format"));
        }
    }
}
