using FluentValidation;
using FluentValidation.Results;
using Jaldazo.Shop.ViewModels.Localization;

namespace Jaldazo.Shop.ViewModels.Validation
{
    /// <summary>
    /// A validator whose messages come from its localizer. The localizer is handed to each
    /// validation run (also to child validators), where WithTranslatedMessage looks its keys up.
    /// </summary>
    public abstract class BaseValidator<T> : AbstractValidator<T>
    {
        internal const string LocalizerKey = "Jaldazo.Localizer";

        protected BaseValidator(ILocalizer localizer)
        {
            Localizer = localizer;
        }

        protected ILocalizer Localizer { get; }

        protected override bool PreValidate(ValidationContext<T> context, ValidationResult result)
        {
            context.RootContextData[LocalizerKey] = Localizer;
            return base.PreValidate(context, result);
        }
    }

    public static class ValidationExtensions
    {
        /// <summary>
        /// Sets the rule's message to the localizer's text for the key; without a localizer the
        /// key itself is the message.
        /// </summary>
        public static IRuleBuilderOptions<T, TProperty> WithTranslatedMessage<T, TProperty>(this IRuleBuilderOptions<T, TProperty> rule, string key)
        {
            return rule.Configure(config => config.Current.SetErrorMessage((context, value) =>
                context != null && context.RootContextData.TryGetValue(BaseValidator<T>.LocalizerKey, out var localizer) && localizer is ILocalizer l
                    ? l.GetMandatoryTranslation(key)
                    : key));
        }
    }
}
