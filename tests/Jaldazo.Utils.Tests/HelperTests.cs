/*
 * Checks the utility helpers by calling them directly with fixed inputs and comparing against
 * expected outputs. The areas covered are text shortening, URL splitting and query parsing, list
 * synchronisation and alignment, partitioning, a nested busy scope, calendar months, SoundEx,
 * URL-segment cleaning, SQL LIKE matching and CMS language combinations. Each test builds its own
 * inputs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jaldazo.Utils.Enums;
using Jaldazo.Utils.Extensions;
using Jaldazo.Utils.Helpers;
using Jaldazo.UtilsStd.Extensions;
using Xunit;

namespace Jaldazo.Utils.Tests
{
    public class HelperTests
    {
        [Theory]
        [InlineData("Hello World", 5, false, "Hello...")]
        [InlineData("Hello World", 8, true, "Hello...")]
        [InlineData("Hello", 5, true, "Hello")]
        [InlineData(null, 5, false, null)]
        public void ShortenCutsLongText(string text, int length, bool includingDots, string expected)
        {
            // The dots are added on top of the length unless includingDots is set: "Hello World"
            // at 5 gives "Hello...", and at 8 with dots it gives 5 letters plus 3 dots. A text
            // already within the length is returned unchanged, and null stays null.
            Assert.Equal(expected, text.Shorten(length, includingDots));
        }

        [Fact]
        public void UrlIsSplitAndQueryParsed()
        {
            UrlHelper.Split("https://shop.example/bridge/success?t=a%20b&flag&&t2= x ", out var url, out var query);
            var parameters = UrlHelper.ParseQueryString(query);

            Assert.Equal("https://shop.example/bridge/success", url);
            // "%20" is decoded to a space, "flag" without "=" gets an empty value, the empty
            // segment between "&&" is skipped, and " x " is trimmed to "x".
            Assert.Equal(new Dictionary<string, string> { { "t", "a b" }, { "flag", "" }, { "t2", "x" } }, parameters);
            UrlHelper.Split("https://shop.example/", out url, out query);
            // A URL without "?" comes back whole, with an empty query.
            Assert.Equal(("https://shop.example/", ""), (url, query));
        }

        [Fact]
        public void SyncListMakesTargetMatchSource()
        {
            var target = new List<(int Id, string Name)> { (1, "a"), (2, "b"), (4, "d") };
            var source = new List<(int Id, string Name)> { (3, "c"), (2, "B"), (4, "d") };

            // Items are matched by Id: (1,a) is removed, (3,c) is inserted, and (2,b) takes the
            // source's (2,B), so the whole target equals the source.
            ListHelper.SyncList(target, source, (x, y) => x.Id == y.Id);

            Assert.Equal(source, target);
            // The same items in another order: the inserted ones push the old ones past the end.
            var reordered = new List<(int Id, string Name)> { (4, "d"), (2, "B"), (3, "c") };
            ListHelper.SyncList(target, reordered, (x, y) => x.Id == y.Id);
            Assert.Equal(reordered, target);
            // A null source empties the target.
            ListHelper.SyncList(target, null, (x, y) => true);
            Assert.Empty(target);
        }

        [Fact]
        public void CollectionsArePartitionedAndAligned()
        {
            // Seven items in parts of three give 3, 3 and 1.
            Assert.Equal(new[] { 3, 3, 1 }, Enumerable.Range(0, 7).PartitionOnEnumerable(3).Select(p => p.Count));
            // ToList enumerates the result, so the check on a size of zero is reached even if it
            // runs lazily.
            Assert.Throws<ArgumentException>(() => new[] { 1 }.PartitionOnEnumerable(0).ToList());

            var target = new List<int> { 1, 2, 3 }.ToObservableCollection();
            var added = new List<int>();
            var removed = new List<int>();
            target.AlignWith(new[] { 2, 3, 4 }, added.Add, removed.Add);
            Assert.Equal(new[] { 2, 3, 4 }, target);
            // Aligning {1,2,3} with {2,3,4} reports 4 once as added and 1 once as removed.
            Assert.Equal((4, 1), (added.Single(), removed.Single()));
        }

        [Fact]
        public void BusyScopeStartsAndStopsOnceWhenNested()
        {
            var events = new List<string>();
            // Nested begins are counted: start fires on the first begin and stop only on the
            // dispose that closes the outermost one.
            var busy = new Transactional(null, () => events.Add("start"), () => events.Add("stop"));

            busy.BeginTransaction();
            busy.BeginTransaction();
            busy.Dispose();
            Assert.Equal(new[] { "start" }, events);
            busy.Dispose();
            Assert.Equal(new[] { "start", "stop" }, events);
            // A dispose with no open transaction left throws.
            Assert.Throws<InvalidOperationException>(() => busy.Dispose());
        }

        [Fact]
        public void MonthCoversItsDaysAndSteps()
        {
            var february = new Month(new DateTime(2024, 2, 10));

            Assert.Equal(new DateTime(2024, 2, 1), february.FirstDay);
            // 2024 is a leap year, so 29 February up to its last minute falls in the month.
            Assert.True(february.ContainsDate(new DateTime(2024, 2, 29, 23, 59, 0)));
            Assert.False(february.ContainsDate(new DateTime(2024, 3, 1)));
            // Adding one month to December carries into the next year.
            Assert.Equal("2025-01", (new Month(2024, 12) + 1).ToString());
            Assert.Equal(new Month(2023, 12), february - 2);
            Assert.True(february > new Month(2024, 1));
        }

        [Theory]
        [InlineData("Robert", "R163")]
        [InlineData("Rupert", "R163")]
        [InlineData("Ashcraft", "A261")]
        [InlineData("Tymczak", "T522")]
        [InlineData("Pfister", "P236")]
        [InlineData("lee", "L000")]
        public void SoundExMatchesSqlServer(string value, string expected)
        {
            // As in SQL Server's SOUNDEX, letters with the same code that are separated only by
            // "h" or "w" count once: "Ashcraft" gives A261, not A226.
            Assert.Equal(expected, SearchHelper.SoundExSQL(value));
        }

        [Theory]
        [InlineData("Hülle für iPhone: 12/13?", false, "Huelle-fuer-iPhone-12-13")]
        [InlineData(" Handys / Samsung  Galaxy ", true, "Handys-/-Samsung-Galaxy")]
        [InlineData("Café & Crème", false, "Cafe-Creme")]
        public void DescriptionsBecomeUrlSegments(string text, bool forPath, string expected)
        {
            // Umlauts become two letters and accents are dropped. Punctuation and "&" are removed,
            // and runs of spaces become one dash. The path variant keeps "/" as its own segment.
            Assert.Equal(expected, forPath ? RewriteHelper.CleanDescriptionForPath(text, 1) : RewriteHelper.CleanDescription(text, 1));
            // The filename variant appends the two numbers as "-7x2" after the cleaned text.
            Assert.Equal("Huelle-fuer-iPhone-12-13-7x2", RewriteHelper.NormalizeFilename(7, "Hülle für iPhone: 12/13?", 2));
            Assert.Equal("index_5.aspx", RewriteHelper.GetUrlToArticle(null, 5, 1));
        }

        [Theory]
        [InlineData("aab", "%ab", true)]
        [InlineData("aaab", "%aab", true)]
        [InlineData("Abc", "[ax]bc", true)]
        [InlineData("ac", "%_c", true)]
        [InlineData("bc", "%[ab]c", true)]
        [InlineData("aa", "a", false)]
        [InlineData("abd", "a%c", false)]
        public void SqlLikeMatchesLikeSqlServer(string value, string pattern, bool expected)
        {
            // The pattern must cover the whole value: "aa" does not match "a". "%" can give back
            // characters, so "aaab" matches "%aab". Set matching ignores case, so "A" matches
            // "[ax]".
            Assert.Equal(expected, value.SqlLike(pattern));
        }

        [Theory]
        [InlineData(CmsLanguageType.DA, new[] { CmsLanguageType.German, CmsLanguageType.Austria })]
        [InlineData(CmsLanguageType.Dutch, new[] { CmsLanguageType.Netherlands, CmsLanguageType.Belgium })]
        public void CmsLanguageCombinationsSplitIntoCountries(CmsLanguageType combination, CmsLanguageType[] countries)
        {
            // Both sides are sorted, so the order in which the combination lists its countries
            // does not matter.
            Assert.Equal(countries.OrderBy(x => x), CmsLanguage.GetBasesFromCombination(combination).OrderBy(x => x));
            Assert.True(CmsLanguage.IsMatch(CmsLanguageType.All, combination));
            Assert.True(CmsLanguage.IsMatch(combination, countries[0]));
            // IsMatch is one-way: the first argument must cover the second, so a single country
            // does not cover its combination.
            Assert.False(CmsLanguage.IsMatch(countries[0], combination));
        }
    }
}
