// Plain stand-in for the framework's bit-flag helpers. The second argument is a mask.
namespace java.lang
{
    public static class BitUtil
    {
        /// <summary>True when any bit of mask is set in value.</summary>
        public static bool Check(int value, int mask)
        {
            return (value & mask) != 0;
        }

        /// <summary>value with the bits of mask cleared.</summary>
        public static int Off(int value, int mask)
        {
            return value & ~mask;
        }
    }
}
