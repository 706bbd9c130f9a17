/*
 * Holds the reason and free-text feedback for deleting an account. Each setter ignores an equal
 * value and otherwise stores it and raises a change notification.
 */
using Jaldazo.UtilsStd.Enums;

namespace Jaldazo.Shop.ViewModels
{
    public class DeleteUserViewModel : ViewModelBase
    {
        private DeleteAccountReason _deleteAccountReason;

        private string _feedback;

        public DeleteAccountReason DeleteAccountReason
        {
            get { return _deleteAccountReason; }
            set
            {
                if (_deleteAccountReason == value)
                    return;

                _deleteAccountReason = value;
                RaisePropertyChanged(nameof(DeleteAccountReason));
            }
        }

        public string Feedback
        {
            get { return _feedback; }
            set
            {
                if (_feedback == value)
                    return;

                _feedback = value;
                // Unlike the nameof above, this name is a literal and must follow any rename of
                // the property.
                RaisePropertyChanged("Feedback");
            }
        }
    }
}
