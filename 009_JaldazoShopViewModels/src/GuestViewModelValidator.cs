/*
 * FluentValidation rules for guest data: salutation, forename, name and email must be filled and
 * well-formed, the email must differ from the password, and a given password must match
 * PasswordPattern. Message texts are fetched once in the constructor, in the language active at
 * that moment.
 */
using Jaldazo.Shop.ViewModels;
using Jaldazo.Shop.ViewModels.Localization;
using Jaldazo.Shop.ViewModels.Validation;
using Jaldazo.UtilsStd.Enums;
using FluentValidation;
using FluentValidation.Validators;

namespace Jaldazo.Shop.ViewModels
{
    public class GuestViewModelValidator : BaseValidator<GuestViewModel>
    {
        /// <summary>
        /// Needs at least one digit and one uppercase A–Z letter within 6 to 24 characters:
        /// "Abc123" passes, "abc123" fails.
        /// </summary>
        public const string PasswordPattern = @"^(?=.*\d)(?=.*[A-Z]).{6,24}$";

        public GuestViewModelValidator(ILocalizer localizer) : base(localizer)
        {
            var ls = ViewModelBase.LanguageService;

            RuleFor(x => x.Gender)
                .NotEmpty()
                .WithTranslatedMessage(ls.GetTranslation("Validation_Salutation_not_empty"));

            RuleFor(x => x.Forename)
                .NotEmpty()
                .WithTranslatedMessage(ls.GetTranslation("Validation_ForeName_not_empty"))
                .Matches(@"^[a-zA-ZÀ-ÿ-.' ]*$")
                .WithTranslatedMessage(ls.GetTranslation("Validation_Forename_invalid_format"));

            RuleFor(x => x.Name)
                .NotEmpty()
                .WithTranslatedMessage(ls.GetTranslation("Validation_Name_not_empty"))
                .Matches(@"^[a-zA-ZÀ-ÿ-.' ]*$")
                .WithTranslatedMessage(ls.GetTranslation("Validation_Name_invalid_format"));

            RuleFor(x => x.Email)
                .NotEmpty()
                .WithTranslatedMessage(ls.GetTranslation("Validation_Email_not_empty"))
                .EmailAddress(EmailValidationMode.AspNetCoreCompatible)
                .WithTranslatedMessage(ls.GetTranslation("Validation_Email_invalid_format"))
                .Matches(@"\b[A-Za-z0-9._%+-]{2,}@[A-Za-z0-9.-]{2,}\.[A-Za-z]{2,}\b")
                .NotEqual(x => x.Password)
                .WithTranslatedMessage(ls.GetTranslation("Validation_Email_Passwort_not_match"));

            // A null password passes, as Matches skips null values; an empty string fails the
            // pattern.
            RuleFor(x => x.Password)
                .Matches(PasswordPattern)
                .WithTranslatedMessage(ls.GetTranslation("Validation_Password_not_match"));
        }
    }
}
