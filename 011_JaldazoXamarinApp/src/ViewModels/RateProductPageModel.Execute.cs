using System;
using System.Linq;
using System.Threading.Tasks;
using Jaldazo.XamarinApp.Services;
using Jaldazo.XamarinApp.Utils;

namespace Jaldazo.XamarinApp.ViewModels
{
    public partial class RateProductPageModel
    {
        /// <summary>
        /// Sends the rating; on success the confirmation page takes the form's place, so its Back
        /// returns to the page that opened the form. The form has no field that
        /// shows a server validation error (no stars chosen), so the refusal shows as the page
        /// error and the form stays open.
        /// </summary>
        private async Task<VoidType> ExecuteRateProduct()
        {
            try
            {
                await _api.AddRating(VM);
                ClearValidationErrors();
                await CoreMethods.PopPageModel(PageIsModal, false);
                await CoreMethods.PushPageModel<RateProductConfirmPageModel>(null, PageIsModal);
            }
            catch (ApiException ex)
            {
                SetValidationErrors(ex);
                if (ex.Details?.FieldErrors?.Any() == true)
                    await SetPageError(string.Join("\n", ex.Details.FieldErrors.SelectMany(x => x.Value)));
                else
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
