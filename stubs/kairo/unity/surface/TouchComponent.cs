// Plain stand-in for the framework's touch component: one touch area registered while a form
// draws.
using kairo.unity.ui;

namespace kairo.unity.surface
{
    public class TouchComponent
    {
        public int id;
        public int value;
        public int x;
        public int y;
        public int w;
        public int h;
        // The frame in which the area was registered.
        public int paintFrame;
        public TouchOption option;
        internal FormBase owner;

        internal bool Contains(int px, int py)
        {
            int left = x;
            int top = y;
            int right = x + w;
            int bottom = y + h;
            if (option != null)
            {
                left -= option.marginLeft_;
                right += option.marginRight_;
                top -= option.marginTop_;
                bottom += option.marginBottom_;
            }
            return px >= left && px < right && py >= top && py < bottom;
        }
    }
}
