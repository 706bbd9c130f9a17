/*
 * Immutable return reason pairing the id sent with a return request and its translated label. All
 * yields the fixed set of four reasons.
 */
using System.Collections.Generic;
using Jaldazo.Shop.ViewModels;

namespace Jaldazo.XamarinApp.ViewModels
{
    public class ReturnReasonViewModel : ViewModelBase
    {
        public ReturnReasonViewModel(int idReason, string text)
        {
            IdReason = idReason;
            Text = text;
        }

        /// <summary>
        /// An iterator, so every enumeration creates new instances and reads the translations
        /// again.
        /// </summary>
        public static IEnumerable<ReturnReasonViewModel> All
        {
            get
            {
                yield return new ReturnReasonViewModel(13, App.LanguageService.Translations["ReturnReasonViewModel_All_DeliveredLate"]);
                yield return new ReturnReasonViewModel(17, App.LanguageService.Translations["ReturnReasonViewModel_All_Dislike"]);
                yield return new ReturnReasonViewModel(12, App.LanguageService.Translations["ReturnReasonViewModel_All_Unexpected"]);
                yield return new ReturnReasonViewModel(37, App.LanguageService.Translations["ReturnReasonViewModel_All_Other"]);
            }
        }

        public int IdReason { get; }
        public string Text { get; }

        /// <summary>
        /// Views that display the object directly show its translated label.
        /// </summary>
        public override string ToString()
        {
            return Text;
        }
    }
}
