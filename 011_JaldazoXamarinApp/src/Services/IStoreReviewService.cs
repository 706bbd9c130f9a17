/*
 * Requests an app store review, either generally or for a given email.
 */
using Jaldazo.XamarinApp.Utils;
using System.Threading.Tasks;

namespace Jaldazo.XamarinApp.Services
{
    public interface IStoreReviewService
    {

        Task<VoidType> RequestReview();

        Task<VoidType> RequestReviewForUser(string userEmail);
    }
}
