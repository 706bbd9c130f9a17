namespace Jaldazo.Shop.ViewModels
{
    /// <summary>
    /// A plain row: texts and images left and right, with style names, margins and the line under
    /// it. ActionType says what its right image does (ActionTypeParameter holds the value).
    /// </summary>
    public class DefaultRowViewModel : RowBaseViewModel
    {
        public string LeftText { get; set; }
        public string LeftTextStyle { get; set; }
        public string LeftText2 { get; set; }
        public string LeftText2Style { get; set; }
        public string LeftText2Margin { get; set; }
        public string LeftImageUrl { get; set; }
        public string RightText { get; set; }
        public string RightTextStyle { get; set; }
        public string RightImageUrl { get; set; }
        public string BackgroundColor { get; set; }
        public DividerType DividerType { get; set; }
        public MarginPaddingType MarginType { get; set; }
        public MarginPaddingType PaddingType { get; set; }
        public ActionType ActionType { get; set; }
        public string ActionTypeParameter { get; set; }
    }

    /// <summary>
    /// The headline row above a group of rows.
    /// </summary>
    public class HeaderRowViewModel : RowBaseViewModel
    {
        public string LeftText { get; set; }
        public string LeftTextStyle { get; set; }
        public string RightImageUrl { get; set; }
        public DividerType DividerType { get; set; }
        public MarginPaddingType MarginType { get; set; }
    }

    /// <summary>
    /// The free samples of the order, which the user may untick.
    /// </summary>
    public class ApiSampleRowViewModel : RowBaseViewModel
    {
        private bool _isChecked = true;

        public bool IsCheckboxVisible { get; set; }
        public string CenterText { get; set; }
        public string RightText { get; set; }

        public bool IsChecked
        {
            get => _isChecked;
            set => SetProperty(ref _isChecked, value);
        }
    }

    /// <summary>
    /// What a row's action does: 0 is nothing; UrlShare shares ActionTypeParameter.
    /// </summary>
    public enum ActionType
    {
        UrlShare = 1,
    }

    /// <summary>
    /// The margin or padding a row gets for its place on the page.
    /// </summary>
    public enum MarginPaddingType
    {
        Ignore,
        AroundElement,
        BelowElement,
        TopElement,
        TopAndBottomElement,
        LeftElements,
        LeftAndBottomElement,
        AfterProductFilterTagsElements,
        RightCartCounter,
    }
}
