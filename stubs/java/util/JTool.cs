// Plain stand-in for the framework's array helper: Java's `new int[3][3]` in one call.
using System;

namespace java.util
{
    public static class JTool
    {
        /// <summary>
        /// Builds a jagged array of type T with the given lengths, one per level:
        /// MakeArray&lt;int[][]&gt;(new int[] { 3, 4 }) is an int[3][] whose rows are int[4].
        /// Levels past the given lengths are left null.
        /// </summary>
        public static T MakeArray<T>(int[] dims)
        {
            return (T)(object)Make(typeof(T), dims, 0);
        }

        private static Array Make(Type arrayType, int[] dims, int level)
        {
            Type element = arrayType.GetElementType();
            Array a = Array.CreateInstance(element, dims[level]);
            if (element.IsArray && level + 1 < dims.Length)
            {
                for (int i = 0; i < a.Length; i++)
                {
                    a.SetValue(Make(element, dims, level + 1), i);
                }
            }
            return a;
        }
    }
}
