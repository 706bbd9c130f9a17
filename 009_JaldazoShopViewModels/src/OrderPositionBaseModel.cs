/*
 * Common base for order positions, holding a name, an amount and a clear price; the two setter
 * methods simply assign the last two.
 */
using System;

namespace Jaldazo.Shop.ViewModels
{
    public abstract class OrderPositionBaseModel : ViewModelBase
    {
        public String Name { get; set; }
        public int Amount { get; set; }
        public decimal ClearPriceTC { get; set; }

        public void SetAmount(int amount)
        {
            Amount = amount;
        }

        public void SetClearPriceTC(decimal clearPriceTC)
        {
            ClearPriceTC = clearPriceTC;
        }
    }
}
