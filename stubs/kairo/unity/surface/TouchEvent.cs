// Plain stand-in for the framework's touch event: type 0 press, 1 release, 8 move; the position
// on screen, the movement since the last event and the area touched.
namespace kairo.unity.surface
{
    public class TouchEvent
    {
        public const int PRESS = 0;
        public const int RELEASE = 1;
        public const int MOVE = 8;

        public int type;
        public int x;
        public int y;
        public float dx;
        public float dy;
        public TouchComponent component;

        public TouchEvent(int type, int x, int y, TouchComponent component)
        {
            this.type = type;
            this.x = x;
            this.y = y;
            this.component = component;
        }
    }
}
