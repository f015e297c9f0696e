// Plain stand-in for the framework's clock (the game's server time): the machine clock, or none
// when the environment variable GAME_OFFLINE is 1 (as on a device that can't reach the server).
using System;

namespace kairo.unity.util
{
    public static class ClockTime
    {
        /// <summary>Milliseconds since 1970-01-01 UTC; -1 (no time) while GAME_OFFLINE is 1.</summary>
        public static long GetTime()
        {
            if (Environment.GetEnvironmentVariable("GAME_OFFLINE") == "1")
            {
                return -1L;
            }
            return DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
        }
    }
}
