/*
 * Gives each thread its own Random, seeded from a shared counter that starts at TickCount and is
 * increased atomically, so no two threads get the same seed.
 */
using System;
using System.Threading;

namespace EvroTo.App_Code
{
    public static class StaticRandom
    {
        static int _seed;

        static ThreadLocal<Random> threadLocal = new ThreadLocal<Random>
            (() => new Random(Interlocked.Increment(ref _seed)));
        //Constructors
        static StaticRandom()
        {
            _seed = Environment.TickCount;

        }

        //public method
        public static Random Instance { get { return threadLocal.Value; } }
    }
}
