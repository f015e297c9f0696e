// Plain stand-in for the framework's tamper-resistant numbers. A value is held masked with a
// random key next to a checksum; reading a value whose checksum no longer matches counts one
// hacking attempt, which GetHackingCount reports.
using System;
using System.Threading;

namespace kairo.unity.util
{
    public abstract class SecureNumber
    {
        private static long hackingCount_;
        private static readonly Random keys_ = new Random();

        /// <summary>How many tampered values were read since the start.</summary>
        public static long GetHackingCount()
        {
            return Interlocked.Read(ref hackingCount_);
        }

        protected static long NewKey()
        {
            lock (keys_)
            {
                return keys_.NextInt64();
            }
        }

        protected static long Check(long masked, long key)
        {
            return ~(masked ^ (key * 31));
        }

        protected static void CountHacking()
        {
            Interlocked.Increment(ref hackingCount_);
        }
    }
}
