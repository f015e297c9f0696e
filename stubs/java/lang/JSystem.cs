// Plain stand-in for java.lang.System: the machine clock and the garbage-collection request.
using System;

namespace java.lang
{
    public static class JSystem
    {
        /// <summary>Milliseconds since 1970-01-01 UTC, from the machine clock.</summary>
        public static long CurrentTimeMillis()
        {
            return DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
        }

        public static void Gc()
        {
            GC.Collect();
        }
    }
}
