using System;
using System.Threading.Tasks;
using Jaldazo.XamarinApp.Services;
using Jaldazo.XamarinApp.Utils;

namespace Jaldazo.XamarinApp.ViewModels
{
    public partial class RateProductPageModel
    {
        /// <summary>
        /// Sends the rating; on success the confirmation page follows, on a server validation
        /// error the fields show it and the form stays open.
        /// </summary>
        private async Task<VoidType> ExecuteRateProduct()
        {
            try
            {
                await _api.AddRating(VM);
                ClearValidationErrors();
                await CoreMethods.PushPageModel<RateProductConfirmPageModel>();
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
