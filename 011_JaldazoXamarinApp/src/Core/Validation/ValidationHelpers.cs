using System.Collections.Generic;
using System.Linq;
using Jaldazo.Shop.ViewModels.Api;
using Jaldazo.Shop.ViewModels.Validation;
using Jaldazo.XamarinApp.Services;
using FluentValidation;

namespace Jaldazo.XamarinApp.Core.Validation
{
    static class ValidationHelpers
    {
        /// <summary>
        /// Throws the same ApiException shape the server returns, so the screens can show
        /// client-side and server-side field errors the same way.
        /// </summary>
        public static void FluentValidateAndThrow<T>(this IValidator<T> validator, T value)
        {
            var errorDictionary = FluentValidate(validator, value);

            if (errorDictionary != null)
            {
                throw new ApiException
                {
                    Details = new ApiError
                    {
                        FieldErrors = errorDictionary,
                    },
                };
            }
        }

        public static Dictionary<string, string[]> FluentValidate<T>(this IValidator<T> validator, T value)
        {
            var result = validator.Validate(value);

            if (result.IsValid)
            {
                // Null, not an empty dictionary, means valid; FluentValidateAndThrow depends on
                // this.
                return null;
            }

            return result.Errors.ToFieldErrorsDictionary();
        }

        public static Dictionary<string, string[]> FixValidationKeysForXaml(IDictionary<string, string[]> fieldErrors)
        {
            /*
            Validation key names in ItemsSource need to be equal to x:Name.
            We use name property for field names so we allways get invalid field name keys
            like, e.g. RegisterUserViewModel.LastName instead of RegisterUserViewModel_LastName 
             */
            if (fieldErrors == null)
            {
                return null;
            }

            // Example: "RegisterUserViewModel.LastName" becomes "RegisterUserViewModel_LastName".
            // If two keys differ only by '.' versus '_', ToDictionary throws on the duplicate.
            return fieldErrors.ToDictionary(kvp => kvp.Key.Replace(".", "_"), kvp => kvp.Value);
        }
    }
}
