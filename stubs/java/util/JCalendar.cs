// Plain stand-in for java.util.Calendar's working instance: a moment read in a time zone.
// Get/Add take Java's field numbers (see Calendar); MONTH is 0-based, DAY_OF_WEEK 1 = Sunday.
using System;

namespace java.util
{
    public class JCalendar : Calendar
    {
        private readonly TimeZoneInfo zone_;
        private long millis_;

        private JCalendar(TimeZoneInfo zone)
        {
            zone_ = zone;
            millis_ = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
        }

        public static JCalendar GetInstance(JTimeZone zone)
        {
            return new JCalendar(zone != null ? zone.zone_ : TimeZoneInfo.Local);
        }

        public void SetTime(JDate date)
        {
            millis_ = date.millis_;
        }

        public void SetTimeInMillis(long millis)
        {
            millis_ = millis;
        }

        private DateTimeOffset Local()
        {
            return TimeZoneInfo.ConvertTime(DateTimeOffset.FromUnixTimeMilliseconds(millis_), zone_);
        }

        public int Get(int field)
        {
            DateTimeOffset t = Local();
            switch (field)
            {
            case YEAR: return t.Year;
            case MONTH: return t.Month - 1;
            case DAY_OF_MONTH: return t.Day;
            case DAY_OF_WEEK: return (int)t.DayOfWeek + 1;
            case HOUR_OF_DAY: return t.Hour;
            case MINUTE: return t.Minute;
            case SECOND: return t.Second;
            }
            // Fields other than the seven Calendar constants throw here, unlike Java's Calendar,
            // which also serves fields such as DAY_OF_YEAR and WEEK_OF_YEAR.
            throw new ArgumentException("calendar field " + field);
        }

        /// <summary>Moves the moment by amount units of the field, in local calendar terms.</summary>
        public void Add(int field, int amount)
        {
            DateTimeOffset t = Local();
            DateTime local = t.DateTime;
            switch (field)
            {
            case YEAR: local = local.AddYears(amount); break;
            case MONTH: local = local.AddMonths(amount); break;
            case DAY_OF_MONTH:
            case DAY_OF_WEEK: local = local.AddDays(amount); break;
            case HOUR_OF_DAY: millis_ += amount * 3600000L; return;
            case MINUTE: millis_ += amount * 60000L; return;
            case SECOND: millis_ += amount * 1000L; return;
            default: throw new ArgumentException("calendar field " + field);
            }
            TimeSpan offset = zone_.GetUtcOffset(DateTime.SpecifyKind(local, DateTimeKind.Unspecified));
            millis_ = new DateTimeOffset(local, offset).ToUnixTimeMilliseconds();
        }
    }
}
