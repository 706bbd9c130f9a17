/*
 * Splits CSV text into rows, one ReadRow call per row, through one StreamReader that every call
 * shares and advances. Each call first deals with empty lines as the chosen EmptyLineBehavior
 * says. It then scans one char at a time, entering quoted mode at a leading quote and leaving it
 * at a lone quote, until an unquoted CR or LF or the end of input closes the row. Once the
 * EndOfFile behaviour fires, every later call returns false.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Jaldazo.Utils.Extensions
{
    /// <summary>
    /// Reads CSV rows field by field. A field that starts with the quote char may hold
    /// delimiters, line breaks and doubled quotes. Empty lines are handled as EmptyLineBehavior
    /// says.
    /// </summary>
    public class CsvFileReader : CsvFileCommon, IDisposable
    {
        private readonly TextReader _reader;
        private readonly EmptyLineBehavior _emptyLineBehavior;
        /// <summary>
        /// Set only by EmptyLineBehavior.EndOfFile; once true, ReadRow returns false with an empty
        /// list.
        /// </summary>
        private bool _endOfFile;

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

            // Cleared before anything else, so a false result always leaves the list empty.
            columns.Clear();
            while (!_endOfFile && IsLineBreak(_reader.Peek()))
            {
                ReadLineBreak(_reader.Read());
                // With EndOfFile the loop stops at once; a value the switch does not name skips
                // the empty line and checks the next one.
                switch (_emptyLineBehavior)
                {
                    case EmptyLineBehavior.NoColumns:
                        return true;
                    case EmptyLineBehavior.EmptyColumn:
                        columns.Add(string.Empty);
                        return true;
                    case EmptyLineBehavior.EndOfFile:
                        _endOfFile = true;
                        break;
                }
            }

            if (_endOfFile || _reader.Peek() == -1)
            {
                return false;
            }

            var field = new StringBuilder();
            var quoted = false;
            var atFieldStart = true;
            while (true)
            {
                var c = _reader.Read();
                // Inside quotes, delimiters and line breaks are field text, a doubled quote adds
                // one quote and a lone quote ends the quoted part. Example: the line a,"x,""y"""
                // reads as a and x,"y".
                if (quoted && c != -1)
                {
                    if (c != Quote)
                    {
                        field.Append((char)c);
                    }
                    else if (_reader.Peek() == Quote)
                    {
                        field.Append((char)_reader.Read());
                    }
                    else
                    {
                        quoted = false;
                    }
                }
                else if (c == -1 || IsLineBreak(c))
                {
                    ReadLineBreak(c);
                    columns.Add(field.ToString());
                    return true;
                }
                else if (c == Delimiter)
                {
                    columns.Add(field.ToString());
                    field.Clear();
                    atFieldStart = true;
                }
                else if (c == Quote && atFieldStart)
                {
                    quoted = true;
                    atFieldStart = false;
                }
                else
                {
                    field.Append((char)c);
                    atFieldStart = false;
                }
            }
        }

        private static bool IsLineBreak(int c)
        {
            return c == '\r' || c == '\n';
        }

        // A CR LF pair is one line break.
        private void ReadLineBreak(int c)
        {
            if (c == '\r' && _reader.Peek() == '\n')
            {
                _reader.Read();
            }
        }

        public void Dispose()
        {
            _reader.Dispose();
        }
    }
}
