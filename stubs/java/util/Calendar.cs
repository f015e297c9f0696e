// Plain stand-in for java.util.Calendar: the field numbers the calendar code passes to Get/Add.
namespace java.util
{
    public abstract class Calendar
    {
        public const int YEAR = 1;
        public const int MONTH = 2;          // 0 = January
        public const int DAY_OF_MONTH = 5;
        public const int DAY_OF_WEEK = 7;    // 1 = Sunday ... 7 = Saturday
        public const int HOUR_OF_DAY = 11;
        public const int MINUTE = 12;
        public const int SECOND = 13;
    }
}
