/*
 * A calendar month value held as its first and last day. Equality, hashing and ordering all
 * compare FirstDay only. Adding months moves FirstDay and rebuilds the value through the date
 * constructor.
 */
using System;

namespace Jaldazo.Utils.Helpers
{
    /// <summary>
    /// The month.
    /// </summary>
    public partial struct Month : IComparable, IComparable<Month>
    {
        /// <summary>
        /// The day and time of date are dropped; only the year and month reach the other
        /// constructor.
        /// </summary>
        public Month(DateTime date)
            : this(date.Year, date.Month)
        {
        }

        public DateTime FirstDay { get; }

        public DateTime LastDay { get; }

        public string FormattedAsRange
        {
            get
            {
                // {0:d} uses the current culture's short date pattern for both ends.
                return string.Format("{0:d} - {1:d}", FirstDay, LastDay);
            }
        }

        public bool ContainsDate(DateTime dateToCheck)
        {
            return FirstDay <= dateToCheck && dateToCheck <= LastDay;
        }

        /// <inheritdoc />
        public bool Equals(Month other)
        {
            return FirstDay.Equals(other.FirstDay);
        }

        /// <inheritdoc />
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (obj is Month)
            {
                var month = (Month)obj;
                return Equals(month);
            }

            return false;
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            return FirstDay.GetHashCode();
        }

        public static Month operator +(Month left, int monthsToAdd)
        {
            // AddMonths on FirstDay crosses year ends, e.g. month 11 plus 3 gives month 2 of the
            // following year.
            return new Month(left.FirstDay.AddMonths(monthsToAdd));
        }

        public static Month operator -(Month left, int monthsToSubtract)
        {
            return left + -monthsToSubtract;
        }

        public static bool operator ==(Month left, Month right)
        {
            // Static object.Equals boxes both values and ends in Equals(Month), so this compares
            // FirstDay.
            return Equals(left, right);
        }

        public static bool operator !=(Month left, Month right)
        {
            return !Equals(left, right);
        }

        public static bool operator >(Month left, Month right)
        {
            return left.FirstDay > right.FirstDay;
        }

        public static bool operator <(Month left, Month right)
        {
            return left.FirstDay < right.FirstDay;
        }

        public static bool operator >=(Month left, Month right)
        {
            return left.FirstDay >= right.FirstDay;
        }

        public static bool operator <=(Month left, Month right)
        {
            return left.FirstDay <= right.FirstDay;
        }

        public int CompareTo(object obj)
        {
            // Unboxes directly: a non-Month argument throws InvalidCastException, and null throws
            // NullReferenceException.
            return this.CompareTo((Month)obj);
        }

        /// <inheritdoc />
        public int CompareTo(Month other)
        {
            if (this < other)
            {
                return -1;
            }

            if (this > other)
            {
                return 1;
            }

            return 0;
        }

        /// <inheritdoc />
        public override string ToString()
        {
            // The year is padded to four digits and the month to two, so the text sorts in month
            // order.
            return string.Format("{0:0000}-{1:00}", FirstDay.Year, FirstDay.Month);
        }
    }
}
