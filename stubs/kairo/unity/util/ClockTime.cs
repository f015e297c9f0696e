// Plain stand-in for the framework's clock (the game's server time): the machine clock.
using System;

namespace kairo.unity.util
{
    public static class ClockTime
    {
        /// <summary>Milliseconds since 1970-01-01 UTC. The stand-in never answers -1 (no time).</summary>
        public static long GetTime()
        {
            return DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
        }
    }
}
