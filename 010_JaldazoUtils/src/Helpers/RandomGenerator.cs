/*
 * Picks random items in three ways: weighted picks without repetition from elements that carry a
 * Priority, uniform picks without repetition from any list, and uniform draws with repetition from
 * inclusive integer ranges, which GetRandomString turns into characters. The weighted path picks
 * one index at a time from cumulative weights, then zeroes the chosen weight so that index is not
 * picked again. The overloads without a Random seed one from the current millisecond (0 to 999),
 * while GetRandomInts draws from the per-thread RandomHelper.Instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Jaldazo.Utils.Helpers
{
   public class RandomGenerator
    {

        /// <summary>
        /// Bounds are inclusive; the char constructor stores character codes, so Range('a', 'z')
        /// covers 97 to 122.
        /// </summary>
        public class Range
        {

            public Range(int from, int to)
            {
                From = from;
                To = to;
            }

            public Range(char from, char to)
            {
                From = from;
                To = to;
            }


            public int From { get; private set; }
            public int To { get; private set; }
        }


        /// <summary>
        /// Index i is returned when the random point falls in [weights before i, weights through
        /// i), found by peeling weights off the end: with [2, 3, 5] and point 6.5 the sum goes 10
        /// then 5, returning 2. A zero weight has an empty band and is never returned while the
        /// total is positive.
        /// </summary>
        public static int GetRamdomIndexWithPriority(int[] priorities, Random random)
        {
            int length = priorities.Length;
            int runningSum = 0;
            double randomNumberInRange;
            for (int i = 0; i < length; i++)
            {
                runningSum += priorities[i];
            }
            randomNumberInRange = random.NextDouble() * runningSum;
            while (runningSum > randomNumberInRange)
            {
                runningSum -= priorities[length - 1];
                length--;
            }
            return length;
        }

        public interface IPriority
        {
            int Priority { get; }
        }


        public static IList<T> GetRamdomElementsWithPriority<T>(IList<T> elements, int count = 1) where T : IPriority
        {
            var random = new Random(DateTime.Now.Millisecond);
            return GetRamdomElementsWithPriority(random, elements, count);
        }

        public static IList<T> GetRamdomElementsWithPriority<T>(Random random, IList<T> elements,
            int count = 1) where T : IPriority
        {
            List<T> randomElements = new List<T>();
            int[] priorities = elements.Select(x => x.Priority).ToArray();
            // Capping at the number of positive priorities keeps the total above zero on every
            // draw, because each draw zeroes one positive weight.
            count = Math.Min(priorities.Count(p => p > 0), count);
            while (randomElements.Count < count)
            {
                int randomIndex = GetRamdomIndexWithPriority(priorities, random);
                T randomElement = elements[randomIndex];
                priorities[randomIndex] = 0;
                randomElements.Add(randomElement);
            }

            return randomElements;
        }

        public static IList<T> GetRandomElements<T>(IList<T> elements, int count = 1)
        {
            var random = new Random(DateTime.Now.Millisecond);
            return GetRandomElements(random, elements, count);
        }

        public static IList<T> GetRandomElements<T>(Random random, IList<T> elements, int count = 1)
        {
            List<T> randomElements = new List<T>();
            var usedIndexes = new HashSet<int>();
            count = Math.Min(elements.Count, count);
            // A repeated index is discarded and drawn again; the loop ends because count never
            // exceeds elements.Count.
            while (randomElements.Count < count)
            {
                int randomIndex = random.Next(elements.Count);
                T randomElement = elements[randomIndex];
                if (usedIndexes.Add(randomIndex))
                    randomElements.Add(randomElement);
            }

            return randomElements;
        }


        /// <summary>
        /// Overlapping ranges add shared values twice and so weight them double; with no values and
        /// count above zero, serie[0] throws.
        /// </summary>
        public static List<int> GetRandomInts(int count, params Range[] ranges)
        {
            List<int> result = new List<int>();
            List<int> serie = new List<int>();
            foreach (Range range in ranges)
            {
                for (int i = range.From; i <= range.To; i++)
                    serie.Add(i);
            }

            var rnd = RandomHelper.Instance;
            for (int i = 0; i < count; i++)
            {
                result.Add(serie[rnd.Next(serie.Count)]);
            }

            return result;
        }


        public static string GetRandomString(int count, params Range[] ranges)
        {
            StringBuilder sb = new StringBuilder();
            List<int> intRnd = GetRandomInts(count, ranges);
            foreach (int x in intRnd)
            {
                sb.Append((char) x);
            }

            return sb.ToString();
        }
    }
}
