/*
 * FluentValidation extension rules for phone numbers and city names, reporting failures with texts
 * from the shared ViewModelBase.LanguageService. Each rule is a Custom check that adds one failure
 * and stops at the first problem it finds.
 */
using Jaldazo.Utils.Base.Services;
using FluentValidation;
using System.Text.RegularExpressions;

namespace Jaldazo.Shop.ViewModels
{
    public static class CommonValidators
    {
        public static ILanguageService LanguageService { get => ViewModelBase.LanguageService; }

        /// <summary>
        /// Expects a non-null value. Trace: "+49 (0)30-1234" loses its spaces, its leading plus and
        /// its separators, leaving the nine digits "490301234", so it passes; "12345678" fails for
        /// starting with neither "+" nor "0".
        /// </summary>
        public static IRuleBuilderOptionsConditions<T, string> ValidPhoneNumber<T>(this IRuleBuilder<T, string> ruleBuilder)
        {
            return ruleBuilder.Custom((value, ctx) =>
            {
                var message = LanguageService.GetTranslation("CommonValidators_ValidatePhoneNumber_Invalid");

                value = value.Replace(" ", "");

                // The plus is checked before separators are stripped, so "(+49)..." is rejected as
                // starting with neither "+" nor "0".
                if (value.StartsWith("+"))
                {
                    if (value.Length <= 1)
                    {
                        ctx.AddFailure(message);
                        return;
                    }

                    value = value.Substring(1);
                }
                else if (!value.StartsWith("0"))
                {
                    ctx.AddFailure(message);
                    return;
                }

                value = value.Replace("-", "");
                value = value.Replace("/", "");
                value = value.Replace("(", "");
                value = value.Replace(")", "");
                value = value.Replace(".", "");

                // At least six digits must remain, so "030" fails.
                if (!IsNumericInt(value) || value.Length < 6)
                {
                    ctx.AddFailure(message);
                }
            });
        }

        private static bool IsNumericInt(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return false;
            }

            var regEx = new Regex(@"^\d+$");
            return regEx.Match(value).Success;
        }

        public static IRuleBuilderOptionsConditions<T, string> ValidCity<T>(this IRuleBuilder<T, string> ruleBuilder)
        {
            return ruleBuilder.Custom((value, ctx) =>
            {
                // Null, empty or whitespace-only input gets the not-empty message and no further
                // checks.
                if (string.IsNullOrWhiteSpace(value))
                {
                    var msg = LanguageService.GetTranslation("Validation_City_not_empty");
                    ctx.AddFailure(msg);
                    return;
                }

                // Optional whitespace followed by a digit at the start fails, so "10115 Berlin" is
                // rejected while "Berlin 10115" passes.
                if (Regex.IsMatch(value, @"^\s*\d"))
                {
                    var msg = LanguageService.GetTranslation("Validation_City_invalid_format");
                    ctx.AddFailure(msg);
                    return;
                }

                //kyrilisch 0400–04FF
                if (!Regex.IsMatch(value, @"^[^一-龥Ѐ-ӿ]*$"))
                {
                    var msg = LanguageService.GetTranslation("Validation_City_invalid_format");
                    ctx.AddFailure(msg);
                    return;
                }
            });
        }
    }
}
