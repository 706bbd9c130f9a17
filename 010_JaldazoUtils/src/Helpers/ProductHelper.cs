/*
 * Picks a base quantity from a unit of measure and a package size. Stk. always maps to 1, and
 * units other than Stk., g or ml also map to 1. For g and ml, the value comes from a threshold on
 * the total of quantity times packingUnit. Unit names are matched ignoring case.
 */
using System;

namespace Jaldazo.Utils.Helpers
{
    public static class ProductHelper
    {
        private const string UnitOfMeasureStueck = "Stk.";

        private const string UnitOfMeasureGramm = "g";

        private const string UnitOfMeasureMilliliter = "ml";

        public static decimal DetermineVerpackungsmenge(int quantity, decimal? packingUnit)
        {
            // The product is null when packingUnit is null, and ?? turns that into 0; e.g. 3 * 0.5
            // gives 1.5.
            return quantity * packingUnit ?? default(decimal);
        }

        public static int DetermineBasismenge(string unitOfMeasure, int quantity, decimal? packingUnit)
        {
            if (string.Equals(unitOfMeasure, UnitOfMeasureStueck, StringComparison.OrdinalIgnoreCase))
            {
                return 1;
            }

            if (string.Equals(unitOfMeasure, UnitOfMeasureGramm, StringComparison.OrdinalIgnoreCase) || string.Equals(unitOfMeasure, UnitOfMeasureMilliliter, StringComparison.OrdinalIgnoreCase))
            {
                var verpackungsmenge = DetermineVerpackungsmenge(quantity, packingUnit);

                // A total below 10 gives 1, and anything from 10 up gives 100. A null packingUnit
                // counts as 0 and gives 1.
                if (verpackungsmenge < 10)
                {
                    return 1;
                }

                return 100;
            }

            return 1;
        }

        public static int DetermineBasismenge250(string unitOfMeasure, int quantity, decimal? packingUnit)
        {
            if (string.Equals(unitOfMeasure, UnitOfMeasureStueck, StringComparison.OrdinalIgnoreCase))
            {
                return 1;
            }

            if (string.Equals(unitOfMeasure, UnitOfMeasureGramm, StringComparison.OrdinalIgnoreCase) || string.Equals(unitOfMeasure, UnitOfMeasureMilliliter, StringComparison.OrdinalIgnoreCase))
            {
                var verpackungsmenge = DetermineVerpackungsmenge(quantity, packingUnit);

                // A total up to and including 250 gives 100, and more gives 1000: quantity 2 with
                // packingUnit 150 totals 300 and gives 1000.
                if (verpackungsmenge <= 250)
                {
                    return 100;
                }

                return 1000;
            }

            return 1;
        }
    }
}
