/*
 * An exception type with no extra state; it carries only an optional message.
 */
using System;

namespace Jaldazo.Utils.Exceptions
{
    public class CouponCardWasAlreadyUsedException : Exception
    {
        public CouponCardWasAlreadyUsedException()
        { }

        public CouponCardWasAlreadyUsedException(string message)
            : base(message)
        { }
    }
}
