// Plain stand-in for java.util.Date: a moment in milliseconds since 1970-01-01 UTC.
using System;

namespace java.util
{
    public class JDate
    {
        internal readonly long millis_;

        /// <summary>The current moment, from the machine clock.</summary>
        public JDate()
        {
            millis_ = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
        }
    }
}
