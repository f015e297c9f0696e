// Plain stand-in for the framework's integer math.
namespace kairo.unity.util
{
    public class KairoMath
    {
        /// <summary>Integer square root (floor); 0 for negative values.</summary>
        public static long Sqrt(long v)
        {
            if (v <= 0) return 0;
            long r = (long)System.Math.Sqrt((double)v);
            while (r * r > v) r--;
            while ((r + 1) * (r + 1) <= v) r++;
            return r;
        }
    }
}
