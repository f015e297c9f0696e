// Plain stand-in for the framework's graph helpers: easing between two values.
namespace kairo.unity.graph
{
    public class Graph
    {
        /// <summary>
        /// The value between from and to at frame of duration frames (frame is clamped to
        /// 0..duration). Kind 0 is linear; any other kind eases out (fast start, slow end).
        /// </summary>
        public static int Easing(int from, int to, int duration, int frame, int kind)
        {
            if (duration <= 0 || frame >= duration) return to;
            if (frame <= 0) return from;
            double t = (double)frame / duration;
            if (kind != 0) t = 1.0 - (1.0 - t) * (1.0 - t);
            return from + (int)System.Math.Round((to - from) * t);
        }
    }
}
