/*
 * Radio row data holding left text and its style, two display flags and a divider type; it has no
 * logic.
 */
namespace Jaldazo.Shop.ViewModels.Ui
{
    public class RadioRowViewModel : RowBaseViewModel
    {
        public string LeftText { get; set; }
        public string LeftTextStyle { get; set; }
        public bool AlternativeDisplayMode { get; set; }
        public bool ShowFrameWhenSelected { get; set; }

        public DividerType DividerType { get; set; }
    }
}
