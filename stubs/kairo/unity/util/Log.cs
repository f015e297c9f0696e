// Plain stand-in for the framework's log: lines go to standard error, out of the screen's way.
using System;

namespace kairo.unity.util
{
    public static class Log
    {
        public static void Info(Exception e)
        {
            Console.Error.WriteLine(e);
        }

        public static void Info(string message, Exception e)
        {
            Console.Error.WriteLine(e == null ? message : message + " " + e);
        }
    }
}
