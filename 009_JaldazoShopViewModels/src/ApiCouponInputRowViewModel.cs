/*
 * One coupon-code entry row: the entered Code, whether adding it succeeded, an expanded flag and
 * an optional hint row; Code, CodeSuccessfullyAdded and IsExpanded notify through SetProperty.
 */
using Jaldazo.BL.DataAccess.Domain;

namespace Jaldazo.Shop.ViewModels
{
    public class ApiCouponInputRowViewModel : RowBaseViewModel
    {
        private string _headerText;
        public string HeaderText
        {
            get { return _headerText; }
            // Assigned directly, so bindings get no change notification.
            set { _headerText = value; }
        }

        private string _code;

        public string Code
        {
            get { return this._code; }
            set { this.SetProperty(ref _code, value); }
        }

        private bool? _codeSuccessfullyAdded;

        /// <summary>
        /// Nullable, so null is a third state beside true and false.
        /// </summary>
        public bool? CodeSuccessfullyAdded
        {
            get { return this._codeSuccessfullyAdded; }
            set { this.SetProperty(ref _codeSuccessfullyAdded, value); }
        }

        private bool _isExpanded;

        public bool IsExpanded
        {
            get { return this._isExpanded; }
            set { this.SetProperty(ref _isExpanded, value); }
        }

        public ApiHintRowViewModel Hint { get; set; }

        public override string ToString()
        {
            // Returns the raw Code, which may be null.
            return Code;
        }

    }
}
