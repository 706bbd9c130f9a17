/*
 * Validates the Address of a RegisterAddressViewModel or a derived request by choosing a child
 * validator from the address's runtime type. Seven address types each map to their own validator.
 * Every child receives this class's ServerValidateUserAddressPostCodeFormat as its post-code hook.
 * A subclass that overrides that method therefore changes the hook for all seven at once, because
 * the delegate dispatches virtually. An address whose runtime type has no entry here gets no
 * type-specific rules.
 */
using Jaldazo.Shop.ViewModels.Localization;
using Jaldazo.Shop.ViewModels.Validation;
using FluentValidation;
using FluentValidation.Validators;

namespace Jaldazo.Shop.ViewModels
{
    public class RegisterAddressViewModelValidator<T> : BaseValidator<T> where T : RegisterAddressViewModel
    {
        public RegisterAddressViewModelValidator(
            ILocalizer localizer)
            : base(localizer)
        {
            RuleFor(x => x.Address).SetInheritanceValidator(x =>
            {
                x.Add(new DefaultAddressViewModelValidator(localizer) { ServerValidateUserAddressPostCodeFormat = ServerValidateUserAddressPostCodeFormat });
                x.Add(new HermesAddressViewModelValidator(localizer) { ServerValidateUserAddressPostCodeFormat = ServerValidateUserAddressPostCodeFormat });
                x.Add(new PackingStationAddressViewModelValidator(localizer) { ServerValidateUserAddressPostCodeFormat = ServerValidateUserAddressPostCodeFormat });
                x.Add(new PostOfficeAddressViewModelValidator(localizer) { ServerValidateUserAddressPostCodeFormat = ServerValidateUserAddressPostCodeFormat });
                x.Add(new AustrianPackingStationAddressViewModelValidator(localizer) { ServerValidateUserAddressPostCodeFormat = ServerValidateUserAddressPostCodeFormat });
                x.Add(new AustrianPostOfficeAddressViewModelValidator(localizer) { ServerValidateUserAddressPostCodeFormat = ServerValidateUserAddressPostCodeFormat });
                x.Add(new PostNordServicePointAddressViewModelValitador(localizer) { ServerValidateUserAddressPostCodeFormat = ServerValidateUserAddressPostCodeFormat });
            });
        }

        /// <summary>
        /// Does nothing in this class; overriding it is how a subclass supplies the behavior handed
        /// to every child validator above.
        /// </summary>
        protected virtual void ServerValidateUserAddressPostCodeFormat<T0>(string postCode, FluentValidation.ValidationContext<T0> validationContext) where T0 : IViewModel
        {
        }
    }
}
