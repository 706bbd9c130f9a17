/*
 * Immutable amount-plus-currency value whose arithmetic, comparison and sign helpers always return
 * new instances rather than mutating. Addition, subtraction and ordering first check through
 * AssertCurrenciesMatch that both sides share a currency and throw ArgumentException if not.
 * Scaling and division by a number keep the single operand's currency, and Convert is the only way
 * to change currency. Equality is by value, comparing currency and amount, and the equality
 * operators accept null operands.
 */
using System;

namespace Jaldazo.Utils.Money
{
    [Serializable]
    public class Money : IComparable<Money>
    {
        public decimal Amount
        {
            get;
            private set;
        }

        public CurrencyCode CurrencyCode
        {
            get;
            private set;
        }

        public Money(decimal amount, CurrencyCode currencyCode)
        {
            this.Amount = amount;
            this.CurrencyCode = currencyCode;
        }

        /// <summary>
        /// Same currency returns this instance untouched and ignores the rate, so converting 10 USD
        /// to USD at 1.1 still yields 10 USD; otherwise 10 USD at rate 0.9 becomes 9 in the target
        /// currency.
        /// </summary>
        public Money Convert(CurrencyCode newCurrencyCode, decimal exchangeRate)
        {
            if (newCurrencyCode == CurrencyCode)
            {
                return this;
            }

            return new Money(Amount * exchangeRate, newCurrencyCode);
        }

        /// <summary>
        /// Zero and positive amounts are returned as the same instance; only negatives are flipped,
        /// so -5 EUR becomes 5 EUR.
        /// </summary>
        public Money EnsureIsPositive()
        {
            if (Amount < 0)
            {
                return new Money(Decimal.Negate(Amount), CurrencyCode);
            }

            return this;


        }

        /// <summary>
        /// Mirror of EnsureIsPositive: zero and negatives come back unchanged, positives are
        /// negated.
        /// </summary>
        public Money EnsureIsNegative()
        {
            if (Amount > 0)
            {
                return new Money(Decimal.Negate(Amount), CurrencyCode);
            }

            return this;
        }

        public Money Negate()
        {
            return new Money(Decimal.Negate(Amount), CurrencyCode);
        }


        public override string ToString()
        {
            return String.Format("{0} {1}", CurrencyCode, Amount);
        }

        public string ToStringWithFormatting()
        {
            return ToStringWithFormatting(false, false);

        }

        /// <summary>
        /// The "0.00" format always shows a leading digit, while "#.00" drops it, so an amount of
        /// 0.5 prints as "0.50" or ".50" and zero prints as "0.00" or ".00".
        /// </summary>
        public string ToStringWithFormatting(bool useShortCurrencySymbol, bool showDecimalZero = true)
        {
            var currencyString = CurrencyCode.Format(useShortCurrencySymbol);

            if (showDecimalZero)
            {
                return string.Format("{0} {1:0.00}", currencyString, Amount);
            }
            else
            {
                return string.Format("{0} {1:#.00}", currencyString, Amount);
            }
        }

        /// <summary>
        /// Both operands must be non-null and share a currency; otherwise this throws before any
        /// amounts are compared.
        /// </summary>
        public int CompareTo(Money other)
        {
            AssertCurrenciesMatch(CurrencyCode, other.CurrencyCode);
            return Amount.CompareTo(other.Amount);
        }

        public bool Equals(Money other)
        {
            if (other == null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }


            // Static Equals on the boxed values compares currency and decimal amount by value, so
            // two separate instances of 3 GBP are equal.
            return Equals(other.CurrencyCode, CurrencyCode) && Equals(other.Amount, Amount);
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            if (ReferenceEquals(this, obj))
                return true;
            // Exact type check, so an instance of a subclass is never equal to a Money.
            if (obj.GetType() != typeof (Money))
                return false;
            return Equals((Money) obj);
        }

        public override int GetHashCode()
        {
            // Mixes the currency hash, scaled by 397, with the amount hash so values equal under
            // Equals produce the same hash code.
            return (CurrencyCode.GetHashCode() * 397) ^ Amount.GetHashCode();
        }

        public static bool operator ==(Money left, Money right)
        {
            // Routes through object.Equals, which is true for two nulls, false when only one side
            // is null, and otherwise calls the override above.
            return Equals(left, right);
        }

        public static bool operator !=(Money left, Money right)
        {
            return !Equals(left, right);
        }

        /// <summary>
        /// Comparison operators need both operands non-null and in the same currency; a mismatch
        /// throws ArgumentException.
        /// </summary>
        public static bool operator >(Money left, Money right)
        {
            AssertCurrenciesMatch(left.CurrencyCode, right.CurrencyCode);
            return left.Amount > right.Amount;
        }

        public static bool operator <(Money left, Money right)
        {
            AssertCurrenciesMatch(left.CurrencyCode, right.CurrencyCode);
            return left.Amount < right.Amount;
        }

        public static bool operator >=(Money left, Money right)
        {
            AssertCurrenciesMatch(left.CurrencyCode, right.CurrencyCode);
            return left.Amount >= right.Amount;
        }

        public static bool operator <=(Money left, Money right)
        {
            AssertCurrenciesMatch(left.CurrencyCode, right.CurrencyCode);
            return left.Amount <= right.Amount;
        }

        /// <summary>
        /// The result takes the left currency, which the assertion has already made equal to the
        /// right one.
        /// </summary>
        public static Money operator +(Money left, Money right)
        {
            AssertCurrenciesMatch(left.CurrencyCode, right.CurrencyCode);
            return new Money(left.Amount + right.Amount, left.CurrencyCode);
        }

        public static Money operator -(Money left, Money right)
        {
            AssertCurrenciesMatch(left.CurrencyCode, right.CurrencyCode);
            return new Money(left.Amount - right.Amount, left.CurrencyCode);
        }

        /// <summary>
        /// Scaling by a plain number does no currency check and keeps the Money operand's currency;
        /// decimal overflow throws OverflowException.
        /// </summary>
        public static Money operator *(int left, Money right)
        {
            return new Money(left * right.Amount, right.CurrencyCode);
        }

        public static Money operator *(Money left, int right)
        {
            return new Money(left.Amount * right, left.CurrencyCode);
        }

        public static Money operator *(long left, Money right)
        {
            return new Money(left * right.Amount, right.CurrencyCode);
        }

        public static Money operator *(Money left, long right)
        {
            return new Money(left.Amount * right, left.CurrencyCode);
        }

        public static Money operator *(decimal left, Money right)
        {
            return new Money(left * right.Amount, right.CurrencyCode);
        }

        public static Money operator *(Money left, decimal right)
        {
            return new Money(left.Amount * right, left.CurrencyCode);
        }

        /// <summary>
        /// Dividing by zero throws DivideByZeroException from decimal division.
        /// </summary>
        public static Money operator /(Money left, int right)
        {
            return new Money(left.Amount / right, left.CurrencyCode);
        }

        public static Money operator /(Money left, decimal right)
        {
            return new Money(left.Amount / right, left.CurrencyCode);
        }

        private static void AssertCurrenciesMatch(CurrencyCode left, CurrencyCode right)
        {
            if (left != right)
            {
                throw new ArgumentException("Currencies don't match");
            }
        }
    }
}
