using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Jaldazo.Utils.Extensions
{
    /// <summary>
    /// Writes rows of fields as CSV lines. A field holding a special char (delimiter, quote, CR or
    /// LF) is enclosed in quotes with its quotes doubled; quoteAllFields encloses every field.
    /// </summary>
    public class CsvFileWriter : CsvFileCommon, IDisposable
    {
        private readonly StreamWriter _writer;

        public CsvFileWriter(string path, bool append, Encoding encoding)
        {
            _writer = new StreamWriter(path, append, encoding ?? Encoding.UTF8);
        }

        public void WriteRow(List<string> columns, bool quoteAllFields = false)
        {
            if (columns == null)
            {
                throw new ArgumentNullException("columns");
            }

            var quote = Quote.ToString();
            var fields = columns.Select(field =>
            {
                field = field ?? string.Empty;
                if (quoteAllFields || field.IndexOfAny(SpecialChars) != -1)
                {
                    return quote + field.Replace(quote, quote + quote) + quote;
                }

                return field;
            });

            _writer.Write(string.Join(Delimiter.ToString(), fields));
            _writer.Write("\r\n");
        }

        public void Dispose()
        {
            _writer.Dispose();
        }
    }
}
