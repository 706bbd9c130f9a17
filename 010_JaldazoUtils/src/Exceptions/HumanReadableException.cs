/*
 * Defines a serializable exception that carries two flags, CodeNotFound and IsHtml, which only its
 * constructors can set. TestException derives from it and passes messages and inner exceptions
 * through, so both flags stay false on a TestException.
 */
using System;
using System.Runtime.Serialization;

namespace Jaldazo.Utils.Exceptions
{
    [Serializable]
    public class HumanReadableException : Exception
    {
        public bool CodeNotFound { get; private set; }

        public bool IsHtml { get; private set; }

        /// <summary>
        /// The parameterless constructor leaves both flags false.
        /// </summary>
        public HumanReadableException()
        {
        }

        public HumanReadableException(string message, bool codeNotFound = false, bool isHtml = false) : base(message)
        {
            CodeNotFound = codeNotFound;
            IsHtml = isHtml;
        }

        /// <summary>
        /// This overload never sets CodeNotFound, so it stays false; only the message-only overload
        /// can set it.
        /// </summary>
        public HumanReadableException(string message, Exception innerException, bool isHtml = false) : base(message, innerException)
        {
            IsHtml = isHtml;
        }

        protected HumanReadableException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }

    [Serializable]
    public class TestException : HumanReadableException
    {
        public TestException()
        {
        }

        public TestException(string message)
            : base(message)
        {
        }

        public TestException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
