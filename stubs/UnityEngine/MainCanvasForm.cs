// Engine stand-in: the key constants of the engine's canvas, as the bit masks the framework's
// Canvas checks (1<<16..1<<19 LEFT, UP, RIGHT, DOWN).
namespace UnityEngine
{
    public class MainCanvasForm
    {
        public static class eureka
        {
            public static class view
            {
                public static class KeyEvent
                {
                    public const int KEY_LEFT = 1 << 16;
                    public const int KEY_UP = 1 << 17;
                    public const int KEY_RIGHT = 1 << 18;
                    public const int KEY_DOWN = 1 << 19;
                }
            }
        }
    }
}
