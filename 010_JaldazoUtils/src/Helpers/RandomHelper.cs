using System;
using System.Threading;

namespace Jaldazo.Utils.Helpers
{
    // Problem: System.Random is not thread safe

    public static class RandomHelper
    {
        /// <summary>
        /// Returns an instance of random.
        /// </summary> 
        public static Random Instance
        {
            get
            {
                // ThreadStatic fields start null on each thread, so every thread builds its own
                // Random on first use. Interlocked.Increment gives each one a distinct seed.
                if (rng == null)
                {
                    int seed = Interlocked.Increment(ref seedCounter);
                    rng = new Random(seed);
                }

                return rng;
            }
        }

        /// <summary>
        /// Initialize the seed
        /// </summary> 
        private static int seedCounter = new Random().Next();


        /// <summary>
        /// Instance of random. [ThreadStatic] est nécessaire pour ne pas
        /// utiliser le même seed sur tous les threads et provoquer bien au contraire un
        /// nombre défini répété plusieurs fois de suite ... sur les différents threads.
        /// </summary>
        [ThreadStatic]
        private static Random rng;
    }
}
