// Stands in for Plugin.StoreReview's CrossStoreReview: there is no app store on this machine, so a review request is logged and answers that nothing was reviewed.
using System;
using System.Threading.Tasks;
using Plugin.StoreReview.Abstractions;

namespace Plugin.StoreReview.Abstractions
{
    public interface IStoreReview
    {
        /// <summary>True when the store took a review.</summary>
        Task<bool> RequestReview(bool testMode);
    }
}

namespace Plugin.StoreReview
{
    public static class CrossStoreReview
    {
        public static IStoreReview Current { get; } = new NoStoreReview();

        private class NoStoreReview : IStoreReview
        {
            public Task<bool> RequestReview(bool testMode)
            {
                Console.Error.WriteLine($"[StoreReview] review requested (testMode={testMode}); no store here, nothing reviewed");
                return Task.FromResult(false);
            }
        }
    }
}
