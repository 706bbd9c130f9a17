using System.Collections.Generic;
using System;
using System.Runtime.CompilerServices;
using System.Linq;

namespace Jaldazo.Utils.Helpers
{
    /// <summary>
    /// Permutations generated with Heap's algorithm, which swaps one pair per step.
    /// </summary>
    public class PermutationHelper
    {
        /// <summary>
        /// All n! orderings are stored as separate copies, so memory grows factorially with length.
        /// An empty input yields one empty array.
        /// </summary>
        public static IList<T[]> GetPermutations<T>(T[] elements) where T : struct
        {
            var values = new List<T[]>();

            bool b = ForAllPermutation<T>(elements.ToArray(), (vals) =>
            {
                // The callback receives the same array that keeps being swapped, so each
                // permutation must be cloned before it is stored.
                var result = (T[])vals.Clone();
                values.Add(result);
                return false;
            });

            return values;
        }

        public static IList<IList<T>> Permutate<T>(IEnumerable<T> elements) where T : struct
        {
            var values = new List<IList<T>>();

            ForAllPermutation<T>(elements.ToArray(), (vals) =>
            {
                var result = vals.ToList();
                values.Add(result);
                return false;
            });

            return values;
        }

        /// <summary>
        /// Calls the callback for each permutation and stops early when it returns true. Returns
        /// true only if stopped early. Mutates items in place.
        /// </summary>
        public static bool ForAllPermutation<T>(T[] items, Func<T[], bool> funcExecuteAndTellIfShouldStop)
        {
            int numberOfFeatures = items.Length;

            if (numberOfFeatures <= 1)
            {
                return funcExecuteAndTellIfShouldStop(items);
            }

            // Indicies keeps track of how many times we've visited each position, while i indicates the "current position"
            // in the Heap's algorithm. When we need to visit location i, we first check to see how many times l o c a t i
            // o n i has been visited.  If it has been visited i times, we then apply the Heap transformation based on
            // whether i is odd or even, then recurse and continue processing the array.  Otherwise, we reset indicies[i]
            // to zero, incrementing i to show that we're now processing a different location.
            var indicies = new int[numberOfFeatures];

            for (int i = 0; i < numberOfFeatures; ++i)
            {
                indicies[i] = 0;
            }

            // Using the above scheme, we can take the permutation in its initial configuration.
            if (funcExecuteAndTellIfShouldStop(items))
            {
                return true;
            }

            // The position counter resets to 1 after every swap, so each step restarts scanning
            // from the lowest position.
            for (int i = 1; i < numberOfFeatures;)
            {
                if (indicies[i] < i)
                {
                    if ((i & 1) == 1)
                    {
                        Swap(ref items[i], ref items[indicies[i]]);
                    }
                    else
                    {
                        Swap(ref items[i], ref items[0]);
                    }

                    if (funcExecuteAndTellIfShouldStop(items))
                    {
                        return true;
                    }

                    ++indicies[i];
                    // indicies[0] is always zero, it does not go through the loop.
                    i = 1;
                }
                else
                {
                    // For some reason, the pseudocode increments i AFTER zeroing indicies[i]. Either way,
                    // this has the same effect.
                    indicies[i++] = 0;
                }
            }

            return false;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        static private void Swap<T>(ref T a, ref T b)
        {
            T c = a;
            a = b;
            b = c;
        }
    }
}
