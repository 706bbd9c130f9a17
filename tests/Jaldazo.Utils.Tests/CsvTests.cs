/*
 * Round-trips a DataTable through the CSV extension methods and checks how the readers handle
 * quoting, empty lines and parallel callbacks. Each write test goes to a temporary file and reads
 * it back with the matching delimiter.
 */
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using Jaldazo.Utils.Extensions;
using Xunit;

namespace Jaldazo.Utils.Tests
{
    public class CsvTests
    {
        private static DataTable Table()
        {
            var table = new DataTable();
            table.Columns.Add("Id", typeof(int));
            table.Columns.Add("Text", typeof(string));
            table.Rows.Add(1, "plain");
            // This field holds a comma, quotes and a CRLF, so the writer has to protect it even
            // when useQuotes is false for the read-back to match.
            table.Rows.Add(2, "comma, \"quote\"\r\nand break");
            // A null cell is written as an empty field and reads back as "".
            table.Rows.Add(3, null);
            return table;
        }

        [Theory]
        [InlineData(false, ',')]
        [InlineData(true, ';')]
        public void TableWrittenIsReadBack(bool useQuotes, char delimiter)
        {
            var path = Path.GetTempFileName();
            Assert.True(Table().SaveToCsvFile(path, useQuotes, delimeter: delimiter));

            var rows = CsvExtentions.ReadEnumerableCsv(path, delimeter: delimiter).ToList();

            Assert.Equal(new[] { "1", "plain" }, rows[0]);
            Assert.Equal(new[] { "2", "comma, \"quote\"\r\nand break" }, rows[1]);
            Assert.Equal(new[] { "3", "" }, rows[2]);
            Assert.Equal(3, rows.Count);
            // useQuotes quotes every field, plain numbers included; without it, "1" is written
            // bare.
            Assert.Equal(useQuotes, File.ReadAllText(path).StartsWith("\"1\""));
        }

        [Fact]
        public void RowsAppendAndFailureReturnsFalse()
        {
            var path = Path.GetTempFileName();
            var rows = Table().Rows.Cast<DataRow>().Take(1).ToList();
            rows.SaveToCsvFile(path);
            rows.SaveToCsvFile(path, append: true);

            // The append call adds after the first write, and each row ends with CRLF.
            Assert.Equal("1,plain\r\n1,plain\r\n", File.ReadAllText(path));
            // A path beneath a file cannot be created, so the save reports failure by returning
            // false instead of throwing.
            Assert.False(rows.SaveToCsvFile(Path.Combine(path, "no", "dir.csv")));
        }

        [Theory]
        [InlineData(EmptyLineBehavior.NoColumns, "a||b")]
        [InlineData(EmptyLineBehavior.EmptyColumn, "a|<>|b")]
        [InlineData(EmptyLineBehavior.Ignore, "a|b")]
        [InlineData(EmptyLineBehavior.EndOfFile, "a")]
        public void EmptyLinesFollowBehavior(EmptyLineBehavior behavior, string expected)
        {
            var stream = new MemoryStream(Encoding.UTF8.GetBytes("a\r\n\r\nb\n"));
            var rows = CsvExtentions.ReadEnumerableCsv(stream, emptyLineBehavior: behavior);

            // Empty fields print as <>. NoColumns yields a row with no fields, EmptyColumn a row
            // with one empty field, Ignore skips the blank line, and EndOfFile stops reading at
            // it, dropping b.
            Assert.Equal(expected, string.Join("|", rows.Select(r => string.Concat(r.Select(f => f.Length == 0 ? "<>" : f)))));
        }

        [Fact]
        public void ParallelReaderSeesEveryRow()
        {
            var stream = new MemoryStream(Encoding.UTF8.GetBytes("1,a\n2,\"b,c\"\n3,\n"));
            var seen = new List<string>();
            // The callback can run on several threads, hence the lock and the sorted comparison.
            CsvExtentions.CsvFileReaderParallel(stream, row => { lock (seen) seen.Add(string.Join("|", row)); });

            Assert.Equal(new[] { "1|a", "2|b,c", "3|" }, seen.OrderBy(x => x));
        }
    }
}
