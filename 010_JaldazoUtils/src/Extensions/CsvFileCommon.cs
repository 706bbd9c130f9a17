using System;

namespace Jaldazo.Utils.Extensions
{
    /// <summary>
    /// Shared settings base for CSV readers and writers. Delimiter and Quote read and write slots 0
    /// and 1 of SpecialChars, so setting either one changes the chars that subclasses test fields
    /// against.
    /// </summary>
    public abstract class CsvFileCommon
    {
        private const int DelimiterIndex = 0;
        private const int QuoteIndex = 1;

        /// <summary>
        /// Char used to separate fields. Default to ','
        /// </summary>
        public char Delimiter
        {
            get { return SpecialChars[DelimiterIndex]; }
            set { SpecialChars[DelimiterIndex] = value; }
        }

        /// <summary>
        /// Char used to to quote field value when required. Default is '"'
        /// </summary>
        public char Quote
        {
            get { return SpecialChars[QuoteIndex]; }
            set { SpecialChars[QuoteIndex] = value; }
        }

        /// <summary>
        /// Special chars in CSV format: delimiter (comma), quote ("), carriage return (CR) and line feed (LF). 
        /// Carriage return and line feed are valid field value but you need to enclose them with the quoted character.
        /// </summary>
        protected char[] SpecialChars = new []
        {
            ',', '"', '\r', '\n'
        };
    }
}
