using System;
using System.Threading.Tasks;
using Jaldazo.XamarinApp.Core.Validation;
using Jaldazo.XamarinApp.Services;
using Jaldazo.XamarinApp.Utils;

namespace Jaldazo.XamarinApp.ViewModels
{
    public partial class ServiceRequestPageModel
    {
        /// <summary>
        /// Checks the form on the device, then sends it; on success the confirmation page takes
        /// the form's place, so its Back returns to the page that opened the form. Field errors,
        /// from the device or the server, are shown on the form, which stays open.
        /// </summary>
        private async Task<VoidType> ExecuteSendMessage()
        {
            try
            {
                _validator.FluentValidateAndThrow(ContactFormVM);
                await _api.SendContactForm(ContactFormVM);
                ClearValidationErrors();
                await CoreMethods.PopPageModel(PageIsModal, false);
                await CoreMethods.PushPageModel<ServiceRequestConfirmPageModel>(null, PageIsModal);
            }
            catch (ApiException ex)
            {
                SetValidationErrors(ex);
                await SetPageError(ex);
            }
            catch (Exception ex)
            {
                await SetPageError(ex);
            }

            return VoidType.Instance;
        }
    }
}
