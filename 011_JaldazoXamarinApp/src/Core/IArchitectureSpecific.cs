/*
 * Platform-specific features behind one contract: store review and opening the app store page,
 * Adjust event and revenue tracking, language and device identifiers, the ICC, MCC and MNC
 * strings, and Solretec contact and tracking calls. The async members return VoidType, and
 * OpenAppInAppStore uses "de" as its country when none is given.
 */
using Jaldazo.XamarinApp.Enums;
using Jaldazo.XamarinApp.Utils;
using System.Threading.Tasks;

namespace Jaldazo.XamarinApp.Core
{
    /// <summary>
    /// Handle platform specific features e.g. StoreReview
    /// </summary>
    public interface IArchitectureSpecific
    {
        Task<VoidType> RequestFeedback();

        Task<VoidType> OpenAppInAppStore(string country = "de");

        Task<VoidType> TrackAdjustEvent(AdjustEventType eventType);

        Task<VoidType> TrackAdjustRevenueEvent(decimal total);


        string LanguageIsoCode { get; }

        string ICC { get; }

        string MCC { get; }

        string MNC { get; }

        string DeviceId { get; }

        void SolretecClearContact();

        void SolretecSetContact(string email);

        void TrackSolretecSearchTerm(string snQuery);

        void TrackSolretecItemView(string articleId);
    }
}
