// Plain stand-in for the framework's touch effect: the mark shown where the screen was touched.
// The stand-in draws none; the object carries what the code attaches to it.
using kairo.unity.surface;

namespace surface
{
    public class TouchEffect
    {
        public int type_;
        public int x_;
        public int y_;
        public int frame_;
        public TouchComponent component_;
        public object arg_;

        public TouchEffect(int type, int x, int y, int frame, TouchComponent component)
        {
            type_ = type;
            x_ = x;
            y_ = y;
            frame_ = frame;
            component_ = component;
        }
    }
}
