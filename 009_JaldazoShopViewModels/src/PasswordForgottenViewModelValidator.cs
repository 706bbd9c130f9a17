/*
 * Validates only the email of a password reset form. It must be non-empty, pass the library's
 * address check and match the shared pattern, which needs at least two characters before and after
 * the @ and a top level of two or more letters.
 */
using Jaldazo.Shop.ViewModels.Localization;
using Jaldazo.Shop.ViewModels.Validation;
using FluentValidation;
using FluentValidation.Validators;

namespace Jaldazo.Shop.ViewModels
{
    public class PasswordForgottenViewModelValidator : BaseValidator<PasswordForgottenViewModel>
    {
        public PasswordForgottenViewModelValidator(ILocalizer localizer) : base(localizer)
        {
            var languageService = ViewModelBase.LanguageService;

            // Both format checks use one message key, so the user sees the same text whichever one
            // fails.
            RuleFor(x => x.Email)
                .NotEmpty()
                    .WithTranslatedMessage(languageService.GetTranslation("Validation_Email_not_empty"))
                .EmailAddress(EmailValidationMode.AspNetCoreCompatible)
                    .WithTranslatedMessage(languageService.GetTranslation("Validation_Email_invalid_format"))
                .Matches("\\b[A-Za-z0-9._%+-]{2,}@[A-Za-z0-9.-]{2,}\\.[A-Za-z]{2,}\\b")
                    .WithTranslatedMessage(languageService.GetTranslation("Validation_Email_invalid_format"));
        }
    }
}
