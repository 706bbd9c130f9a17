/*
 * Defines FluentValidation rules for a contact form. Name, Email, Subject and Message must be
 * non-empty. Name and Subject may contain only letters, including the À–ÿ range, a few punctuation
 * marks and spaces. Email must pass both the library's address check and a separate pattern. Phone
 * is checked only when it holds text. Every error message is fetched through the shared language
 * service while the constructor runs, so the texts are fixed at that point.
 */
using Jaldazo.Shop.ViewModels;
using Jaldazo.Shop.ViewModels.Localization;
using Jaldazo.Shop.ViewModels.Validation;
using FluentValidation;
using FluentValidation.Internal;
using FluentValidation.Validators;

namespace Jaldazo.Shop.API.Controllers.Validation
{
    public class ContactFormViewModelValidator : BaseValidator<ContactFormViewModel>
    {
        public ContactFormViewModelValidator(ILocalizer localizer) : base(localizer)
        {
            // The service is a static shared by all view models, and each GetTranslation call
            // below runs once, here.
            var languageService = ViewModelBase.LanguageService;

            // The pattern's * also accepts an empty string, so emptiness is reported only by
            // NotEmpty. Digits fail the pattern; for example, "Anna2" is rejected.
            RuleFor(x => x.Name)
                .NotEmpty()
                    .WithTranslatedMessage(languageService.GetTranslation("Validation_Name_not_empty"))
                .Matches("^[a-zA-ZÀ-ÿ-.' ]*$")
                    .WithTranslatedMessage(languageService.GetTranslation("Validation_Name_invalid_format"));

            RuleFor(x => x.Email)
                .NotEmpty()
                    .WithTranslatedMessage(languageService.GetTranslation("Validation_Email_not_empty"))
                .EmailAddress(EmailValidationMode.AspNetCoreCompatible)
                    .WithTranslatedMessage(languageService.GetTranslation("Validation_Email_invalid_format"))
                .Matches("\\b[A-Za-z0-9._%+-]{2,}@[A-Za-z0-9.-]{2,}\\.[A-Za-z]{2,}\\b")
                    .WithTranslatedMessage(languageService.GetTranslation("Validation_Email_invalid_format"));

            RuleFor(x => x.Subject)
                .NotEmpty()
                    .WithTranslatedMessage(languageService.GetTranslation("Validation_Subject_not_empty"))
                .Matches("^[a-zA-ZÀ-ÿ-.' ]*$")
                    .WithTranslatedMessage(languageService.GetTranslation("Validation_Subject_invalid_format"));

            RuleFor(x => x.Message)
                .NotEmpty()
                    .WithTranslatedMessage(languageService.GetTranslation("Validation_Message_not_empty"));

            // A null or empty phone skips ValidPhoneNumber entirely, so a blank phone is accepted.
            When(x => !string.IsNullOrEmpty(x.Phone), () =>
            {
                RuleFor(x => x.Phone).ValidPhoneNumber();
            });
        }
    }
}
