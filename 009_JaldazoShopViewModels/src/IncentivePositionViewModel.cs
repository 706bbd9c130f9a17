/*
 * An incentive order position that starts with amount 1 and clear price 0.
 */
namespace Jaldazo.Shop.ViewModels
{
    public class IncentivePositionViewModel : OrderPositionBaseModel
    {
        public IncentivePositionViewModel()
        {
            Amount = 1;
            ClearPriceTC = 0m;
        }
    }
}
