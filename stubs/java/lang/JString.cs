// Plain stand-in for java.lang.String's static helpers.
namespace java.lang
{
    public static class JString
    {
        public static string ValueOf(long value)
        {
            return value.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
