/*
 * Defines the selectable reasons for deleting an account. Each reason pairs a fixed numeric id
 * with a text that is translated when the list is read. ToString returns that text, so a control
 * that shows items by their string form displays the translated reason.
 */
using System.Collections.Generic;
using Jaldazo.Shop.ViewModels;

namespace Jaldazo.XamarinApp.Views.Account.DeleteAccount
{
    public class DeleteReasonViewModel : ViewModelBase
    {
        public DeleteReasonViewModel(int idReason, string text)
        {
            IdReason = idReason;
            Text = text;
        }

        /// <summary>
        /// This is an iterator, so every enumeration builds six new instances and looks up the
        /// translations at that moment. A list read after a language switch therefore gets texts in
        /// the new language, while the ids stay 1 to 6 in this order.
        /// </summary>
        public static IEnumerable<DeleteReasonViewModel> All
        {
            get
            {
                yield return new DeleteReasonViewModel(1, App.LanguageService.Translations["TooMuchEmails"]);
                yield return new DeleteReasonViewModel(2, App.LanguageService.Translations["AccountUselessToMe"]);
                yield return new DeleteReasonViewModel(3, App.LanguageService.Translations["DataProtectionMisgivings"]);
                yield return new DeleteReasonViewModel(4, App.LanguageService.Translations["ProductsTooExpensive"]);
                yield return new DeleteReasonViewModel(5, App.LanguageService.Translations["ShippingTooLong"]);
                yield return new DeleteReasonViewModel(6, App.LanguageService.Translations["OtherDeleteReason"]);
            }
        }

        public int IdReason { get; }
        public string Text { get; }

        public override string ToString()
        {
            return Text;
        }
    }
}
