// Plain stand-in for java.lang.Math: the calls the code makes.
using System;

namespace java.lang
{
    public static class JMath
    {
        public static int Abs(int a)
        {
            return a < 0 ? -a : a;
        }

        public static double Floor(double a)
        {
            return Math.Floor(a);
        }
    }
}
