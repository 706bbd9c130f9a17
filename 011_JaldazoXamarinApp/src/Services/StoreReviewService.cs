using System;
using System.Threading.Tasks;
using Jaldazo.XamarinApp.Utils;
using Plugin.StoreReview;
using Xamarin.Essentials;

namespace Jaldazo.XamarinApp.Services
{
    public class StoreReviewService : IStoreReviewService
    {
        public async Task<VoidType> RequestReview()
        {
            try
            {
                await CrossStoreReview.Current.RequestReview(false);
            }
            catch (Exception)
            {
                // intentionally ignore there should not be the need to log this
            }

            return VoidType.Instance;
        }

        public async Task<VoidType> RequestReviewForUser(string userEmail)
        {
            try
            {
                // The email itself is the preference key, so each user is asked at most once per
                // install.
                if (!Preferences.ContainsKey(userEmail))
                {
                    await CrossStoreReview.Current.RequestReview(false);
                    // Only set after a successful request; if it throws, the prompt is tried again
                    // next time.
                    Preferences.Set(userEmail, true);
                }
            }
            catch (Exception)
            {
                // intentionally ignore there should not be the need to log this
            }

            return VoidType.Instance;
        }
    }
}
