/*
 * Plain data row for one incentive: an id, a left image URL, main text and right-hand text.
 */
namespace Jaldazo.Shop.ViewModels
{
    public class ApiIncentiveRowViewModel : RowBaseViewModel
    {
        public int IncentiveId { get; set; }
        public string LeftImageUrl { get; set; }
        public string Text { get; set; }
        public string RightText { get; set; }
    }
}
