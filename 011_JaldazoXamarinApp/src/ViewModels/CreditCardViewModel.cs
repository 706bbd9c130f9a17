/*
 * Holds the card number, CVM and expiry month and year as raw strings bound to the credit-card
 * page; each setter raises PropertyChanged only when the value changes.
 * CreditCardViewModelValidator checks the values, and CheckoutCreditcardPageModel copies them
 * unchanged into the payment post body.
 */
using Jaldazo.Shop.ViewModels;

namespace Jaldazo.XamarinApp.ViewModels
{
    public class CreditCardViewModel : ViewModelBase
    {
        private string _cardNumber;
        public string CardNumber
        {
            get => _cardNumber;
            set
            {
                if (_cardNumber != value)
                {
                    _cardNumber = value;
                    RaisePropertyChanged();
                }
            }
        }

        private string _cvm;
        public string CVM
        {
            get => _cvm;
            set
            {
                if (_cvm != value)
                {
                    _cvm = value;
                    RaisePropertyChanged();
                }
            }
        }

        private string _expMonth;
        public string ExpMonth
        {
            get => _expMonth;
            set
            {
                if (_expMonth != value)
                {
                    _expMonth = value;
                    RaisePropertyChanged();
                }
            }
        }

        private string _expYear;
        public string ExpYear
        {
            get => _expYear;
            set
            {
                if (_expYear != value)
                {
                    _expYear = value;
                    RaisePropertyChanged();
                }
            }
        }
    }
}
