/*
 * Writes DataRow sequences or whole DataTables to CSV files through CsvFileWriter, and reads CSV
 * files or streams back as one list of field strings per row through CsvFileReader. The write
 * methods turn each cell into text and report success as a bool rather than throwing. The read
 * side is a lazy iterator: the reader is opened on the first step of enumeration and disposed when
 * enumeration ends. The parallel helpers feed that iterator into Parallel.ForEach, so the row
 * callback may run on several threads at once and rows need not arrive in file order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Threading.Tasks;

namespace Jaldazo.Utils.Extensions
{
    public static class CsvExtentions
    {
        /// <summary>
        /// Returns true only when every row was written and the writer was disposed; any exception,
        /// including one from Dispose, is swallowed and gives false, and rows written before the
        /// failure can stay in the file.
        /// </summary>
        public static bool SaveToCsvFile(this IEnumerable<DataRow> rows, string filename, bool append = false, Encoding encoding = null, char delimeter = ',', char quote = '"')
        {
            try
            {
                using (var csvWriter = new CsvFileWriter(filename, append, encoding ?? Encoding.UTF8))
                {
                    csvWriter.Delimiter = delimeter;
                    csvWriter.Quote = quote;
                    foreach (var row in rows)
                    {
                        var fields = new List<string>();
                        // The column count is read from each row's ItemArray, so rows with
                        // different column counts give lines of different lengths.
                        for (var i = 0; i < row.ItemArray.Length; i++)
                        {
                            var value = string.Empty;
                            // Null and DBNull cells become empty fields; any other value is
                            // written using its ToString().
                            if (row[i] != DBNull.Value && row[i] != null)
                            {
                                value = row[i].ToString();
                            }
                            fields.Add(value);
                        }
                        csvWriter.WriteRow(fields, false);
                    }
                    return true;
                }
            }
            catch (Exception)
            {
            }
            return false;
        }
        public static bool SaveToCsvFile(this DataTable table, string filename, bool useQuotes, bool append = false, Encoding encoding = null, char delimeter = ',')
        {
            try
            {
                // The column count is read once from the table, so every written line has the same
                // number of fields.
                int colCount = table.Columns.Count;
                using (var csvWriter = new CsvFileWriter(filename, append, encoding ?? Encoding.UTF8))
                {
                    csvWriter.Delimiter = delimeter;
                    // When useQuotes is false the Quote property is not set, so the writer keeps
                    // whatever quote character it starts with.
                    if (useQuotes)
                    {
                        csvWriter.Quote = '\"';
                    }
                    foreach (DataRow row in table.Rows)
                    {
                        var fields = new List<string>();
                        for (var i = 0; i < colCount; i++)
                        {
                            var value = string.Empty;
                            if (row[i] != DBNull.Value && row[i] != null)
                            {
                                value = row[i].ToString();
                            }
                            fields.Add(value);
                        }
                        csvWriter.WriteRow(fields, useQuotes);
                    }
                    return true;
                }
            }
            catch (Exception)
            {
            }
            return false;
        }

        public static ParallelLoopResult CsvFileReaderParallel(string path, Action<List<string>> processCsvRow, Encoding encoding = null,
            char delimeter = ',', char quote = '"', EmptyLineBehavior emptyLineBehavior = EmptyLineBehavior.NoColumns)
        {
            // Parallel.ForEach pulls rows from the lazy reader and hands them to processCsvRow on
            // worker threads; the call returns only after all rows are processed, and an exception
            // from the callback or the reader surfaces as an AggregateException.
            return Parallel.ForEach(ReadEnumerableCsv(path, encoding, delimeter, quote, emptyLineBehavior), processCsvRow);
        }

        public static ParallelLoopResult CsvFileReaderParallel(Stream stream, Action<List<string>> processCsvRow, Encoding encoding = null,
            char delimeter = ',', char quote = '"', EmptyLineBehavior emptyLineBehavior = EmptyLineBehavior.NoColumns)
        {
            return Parallel.ForEach(ReadEnumerableCsv(stream, encoding, delimeter, quote, emptyLineBehavior), processCsvRow);
        }

        public static IEnumerable<List<string>> ReadEnumerableCsv(string path, Encoding encoding = null,
            char delimeter = ',', char quote = '"', EmptyLineBehavior emptyLineBehavior = EmptyLineBehavior.NoColumns)
        {
            using (CsvFileReader csvfile = new CsvFileReader(path, encoding, emptyLineBehavior) { Delimiter = delimeter, Quote = quote })
            {
                // The same columns list is passed to every ReadRow call, so each yielded row is a
                // new copy that later reads cannot alter; this also keeps rows independent when
                // they are processed in parallel.
                List<string> columns = new List<string>();
                while (csvfile.ReadRow(columns))
                {
                    yield return new List<string>(columns);
                }
            }
        }

        public static IEnumerable<List<string>> ReadEnumerableCsv(Stream stream, Encoding encoding = null,
            char delimeter = ',', char quote = '"', EmptyLineBehavior emptyLineBehavior = EmptyLineBehavior.NoColumns)
        {
            using (CsvFileReader csvfile = new CsvFileReader(stream, encoding, emptyLineBehavior) { Delimiter = delimeter, Quote = quote })
            {
                List<string> columns = new List<string>();
                while (csvfile.ReadRow(columns))
                {
                    yield return new List<string>(columns);
                }
            }
        }
    }
}
