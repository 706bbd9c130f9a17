using System;

namespace Jaldazo.Utils.Helpers
{
    public partial struct Month
    {
        /// <summary>
        /// LastDay is the last tick of the month, so ContainsDate holds for any time on that day.
        /// </summary>
        public Month(int year, int month)
        {
            FirstDay = new DateTime(year, month, 1);
            LastDay = FirstDay.AddMonths(1).AddTicks(-1);
        }
    }
}
