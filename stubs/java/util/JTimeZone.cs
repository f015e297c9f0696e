// Plain stand-in for java.util.TimeZone: the machine's local time zone.
using System;

namespace java.util
{
    public class JTimeZone
    {
        internal readonly TimeZoneInfo zone_;

        private JTimeZone(TimeZoneInfo zone)
        {
            zone_ = zone;
        }

        public static JTimeZone GetDefault()
        {
            return new JTimeZone(TimeZoneInfo.Local);
        }
    }
}
