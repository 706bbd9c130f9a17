/*
 * Requires PaketShopNumber to be non-empty and free of CJK ideographs (一–龥) and Cyrillic letters
 * (Ѐ–ӿ). For example, "4711" passes, while "" passes the pattern and so fails only the not-empty
 * check.
 */
using Jaldazo.Shop.ViewModels.Localization;
using Jaldazo.Shop.ViewModels.Validation;
using FluentValidation;


namespace Jaldazo.Shop.ViewModels
{
    public class HermesAddressViewModelValidator : AddressViewModelValidator<HermesAddressViewModel>
    {
        public HermesAddressViewModelValidator(
            ILocalizer localizer) : base(localizer)
        {
            var ls = ViewModelBase.LanguageService;

            RuleFor(x => x.PaketShopNumber).NotEmpty().WithTranslatedMessage(ls.GetTranslation("Validation_Housenumber_not_empty"))
                .Matches(@"^[^一-龥Ѐ-ӿ]*$").WithTranslatedMessage(ls.GetTranslation("Validation_Housenumber_invalid_format"));
        }
    }
}
