// Plain stand-in for the framework's Java-string helpers (length, charAt, substring).
namespace java.lang
{
    public static class StringEx
    {
        public static int Length(string s)
        {
            return s.Length;
        }

        public static char CharAt(string s, int index)
        {
            return s[index];
        }

        /// <summary>Java's substring(begin): from begin to the end.</summary>
        public static string SubstringJ(string s, int begin)
        {
            return s.Substring(begin);
        }
    }
}
