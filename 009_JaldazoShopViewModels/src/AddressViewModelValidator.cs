/*
 * Declares the validation rules shared by every address kind: names, post code, city, country and
 * an optional phone number. The post code's format check is handed to a callback assigned from
 * outside, and it runs only after the not-empty rule passes.
 */
using System;
using Jaldazo.Shop.ViewModels.Localization;
using Jaldazo.Utils.Base.Services;
using Jaldazo.Shop.ViewModels.Validation;
using FluentValidation;

namespace Jaldazo.Shop.ViewModels
{
    public abstract class AddressViewModelValidator<T> : BaseValidator<T> where T: AddressBaseViewModel
    {
        protected AddressViewModelValidator(ILocalizer localizer) : base(localizer)
        {
            // Translations are looked up once here through the static LanguageService, so that
            // service must be set before any validator is constructed.
            var _languageService = ViewModelBase.LanguageService;
            // Allows letters, including the À-ÿ range, plus hyphen, period, apostrophe and space.
            // A value containing a digit, such as "Y2", fails.
            RuleFor(x => x.Name)
                .NotEmpty().WithTranslatedMessage(_languageService.GetTranslation("Validation_Name_not_empty"))
                .Matches(@"^[a-zA-ZÀ-ÿ-.' ]*$").WithTranslatedMessage(_languageService.GetTranslation("Validation_Name_invalid_format"));
            RuleFor(x => x.Forename)
                .NotEmpty().WithTranslatedMessage(_languageService.GetTranslation("Validation_ForeName_not_empty"))
                .Matches(@"^[a-zA-ZÀ-ÿ-.' ]*$").WithTranslatedMessage(_languageService.GetTranslation("Validation_Forename_invalid_format"));
            RuleFor(x => x.PostCode)
                .NotEmpty().WithTranslatedMessage(_languageService.GetTranslation("Validation_PostCode_not_empty"))
                .DependentRules(() => {
                    RuleFor(x => x.PostCode).Custom(CallServerValidateUserAddressPostCodeFormat);
                });

            // Validate City
            CommonValidators.ValidCity(RuleFor(x => x.City));

            RuleFor(x => x.Country)
                .NotEmpty().WithTranslatedMessage(_languageService.GetTranslation("Validation_Country_not_empty"));
            // Phone is optional, and its format rules apply only when a value is present.
            When(x => !String.IsNullOrEmpty(x.Phone), () =>
            {
                CommonValidators.ValidPhoneNumber(RuleFor(x => x.Phone));
            });
        }
       
        
        public Action<String, ValidationContext<T>> ServerValidateUserAddressPostCodeFormat { get; set; }

        /// <summary>
        /// Does nothing when no callback is assigned, so the post code then passes on NotEmpty
        /// alone.
        /// </summary>
        private void CallServerValidateUserAddressPostCodeFormat(String postCode, ValidationContext<T> context)
        {
            if (ServerValidateUserAddressPostCodeFormat != null)
                ServerValidateUserAddressPostCodeFormat(postCode, context);
        }
    } 
}
