/*
 * Validates personal data with FluentValidation: a gender must be chosen, first and last name are
 * required and limited to letters, including the À–ÿ range, a few punctuation marks and spaces,
 * and the email must be present and pass both the library's address check and a pattern. Messages
 * are looked up once, in the constructor, through the language service shared by all view models.
 */
using FluentValidation;
using FluentValidation.Validators;

namespace Jaldazo.Shop.API.Controllers.Validation
{
    using Jaldazo.Shop.ViewModels;
    using Jaldazo.Shop.ViewModels.Localization;
    using Jaldazo.Shop.ViewModels.Validation;

    public class PersonalDataViewModelValidator : BaseValidator<PersonalDataViewModel>
    {
        public PersonalDataViewModelValidator(ILocalizer localizer) : base(localizer)
        {
            var languageService = ViewModelBase.LanguageService;

            // For an enum, NotEmpty fails when the value equals the enum's default, so a Gender
            // left at its zero value counts as no choice.
            RuleFor(x => x.Gender)
                .NotEmpty()
                    .WithTranslatedMessage(languageService.GetTranslation("Validation_Salutation_not_empty"));

            RuleFor(x => x.FirstName).NotEmpty().WithTranslatedMessage(languageService.GetTranslation("Validation_ForeName_not_empty")).Matches("^[a-zA-ZÀ-ÿ-.' ]*$").WithTranslatedMessage(languageService.GetTranslation("Validation_Forename_invalid_format"));
            // Uses the same Name message keys as the contact form's Name rule.
            RuleFor(x => x.LastName).NotEmpty().WithTranslatedMessage(languageService.GetTranslation("Validation_Name_not_empty")).Matches("^[a-zA-ZÀ-ÿ-.' ]*$").WithTranslatedMessage(languageService.GetTranslation("Validation_Name_invalid_format"));
            // Same three email checks as the other validators; both format failures show one
            // message.
            RuleFor(x => x.Email).NotEmpty().WithTranslatedMessage(languageService.GetTranslation("Validation_Email_not_empty")).EmailAddress(EmailValidationMode.AspNetCoreCompatible).WithTranslatedMessage(languageService.GetTranslation("Validation_Email_invalid_format")).Matches("\\b[A-Za-z0-9._%+-]{2,}@[A-Za-z0-9.-]{2,}\\.[A-Za-z]{2,}\\b").WithTranslatedMessage(languageService.GetTranslation("Validation_Email_invalid_format"));
        }
    }
}
