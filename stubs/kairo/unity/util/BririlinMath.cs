// Plain stand-in for the framework's math helpers: hit tests.
namespace kairo.unity.util
{
    public class BririlinMath
    {
        /// <summary>True when point (px, py) lies in the rectangle (x, y, w, h), right and bottom edges excluded.</summary>
        public static bool CheckHitPointRect(int px, int py, int x, int y, int w, int h)
        {
            return px >= x && px < x + w && py >= y && py < y + h;
        }
    }
}
