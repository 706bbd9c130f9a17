/*
 * Checks an object against the data annotation attributes on it and reports whether all of them
 * pass.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Jaldazo.UtilsStd.Helpers
{
    public static class DataAnnotationsValidator
    {
        public static bool TryValidate(object instance)
        {
            return TryValidate(instance, out ICollection<ValidationResult> results);
        }

        public static bool TryValidate(object instance, out ICollection<ValidationResult> results)
        {
            var context = new ValidationContext(instance, serviceProvider: null, items: null);
            results = new List<ValidationResult>();
            // The final true asks for every property attribute to be checked, not only Required;
            // the one-argument overload discards the result list.
            return Validator.TryValidateObject(instance, context, results, true);
        }
    }
}
