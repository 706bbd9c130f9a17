using System.Collections.Generic;
using System.Linq;
using FluentValidation.Results;

namespace Jaldazo.XamarinApp.Core.Validation
{
    static class ValidationFailureExtensions
    {
        /// <summary>
        /// Groups the failures by property name, each with its messages in the validator's order:
        /// the same field errors shape as ApiError.FieldErrors from the server.
        /// </summary>
        public static Dictionary<string, string[]> ToFieldErrorsDictionary(this IEnumerable<ValidationFailure> failures)
        {
            return failures
                .GroupBy(f => f.PropertyName)
                .ToDictionary(g => g.Key, g => g.Select(f => f.ErrorMessage).ToArray());
        }
    }
}
