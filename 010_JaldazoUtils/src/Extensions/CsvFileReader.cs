using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Jaldazo.Utils.Extensions
{
    /// <summary>
    /// Reads CSV rows field by field. A quoted field may hold delimiters, line breaks and doubled
    /// quotes. Empty lines are handled as EmptyLineBehavior says.
    /// </summary>
    public class CsvFileReader : CsvFileCommon, IDisposable
    {
        private readonly TextReader _reader;
        private readonly EmptyLineBehavior _emptyLineBehavior;

        public CsvFileReader(string path, Encoding encoding, EmptyLineBehavior emptyLineBehavior = EmptyLineBehavior.NoColumns)
            : this(new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read), encoding, emptyLineBehavior)
        {
        }

        public CsvFileReader(Stream stream, Encoding encoding, EmptyLineBehavior emptyLineBehavior = EmptyLineBehavior.NoColumns)
        {
            // Without an encoding the byte order mark decides, UTF-8 otherwise.
            _reader = new StreamReader(stream, encoding ?? Encoding.UTF8, true);
            _emptyLineBehavior = emptyLineBehavior;
        }

        /// <summary>
        /// Fills columns with the next row's fields; false at the end of the input.
        /// </summary>
        public bool ReadRow(List<string> columns)
        {
            if (columns == null)
            {
                throw new ArgumentNullException("columns");
            }

            columns.Clear();
            string line;
            while ((line = _reader.ReadLine()) == string.Empty)
            {
                switch (_emptyLineBehavior)
                {
                    case EmptyLineBehavior.NoColumns:
                        return true;
                    case EmptyLineBehavior.EmptyColumn:
                        columns.Add(string.Empty);
                        return true;
                    case EmptyLineBehavior.EndOfFile:
                        return false;
                }
            }

            if (line == null)
            {
                return false;
            }

            var field = new StringBuilder();
            var pos = 0;
            while (true)
            {
                if (pos < line.Length && line[pos] == Quote)
                {
                    // Quoted field: runs to the next single quote char, over line breaks.
                    pos++;
                    while (true)
                    {
                        if (pos >= line.Length)
                        {
                            var nextLine = _reader.ReadLine();
                            if (nextLine == null)
                            {
                                break;
                            }

                            field.Append('\n');
                            line = nextLine;
                            pos = 0;
                            continue;
                        }

                        if (line[pos] == Quote)
                        {
                            if (pos + 1 < line.Length && line[pos + 1] == Quote)
                            {
                                field.Append(Quote);
                                pos += 2;
                                continue;
                            }

                            pos++;
                            break;
                        }

                        field.Append(line[pos++]);
                    }
                }

                // Unquoted text, or what follows a closing quote, runs to the delimiter.
                while (pos < line.Length && line[pos] != Delimiter)
                {
                    field.Append(line[pos++]);
                }

                columns.Add(field.ToString());
                field.Clear();

                if (pos >= line.Length)
                {
                    return true;
                }

                pos++;
            }
        }

        public void Dispose()
        {
            _reader.Dispose();
        }
    }
}
