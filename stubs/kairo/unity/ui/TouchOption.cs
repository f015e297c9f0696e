// Plain stand-in for the framework's touch-area options: the kind of area, extra margins around
// it, dragging, flags and extra values dispatched with the area's own value.
namespace kairo.unity.ui
{
    public class TouchOption
    {
        // Kinds of area that set a value: a button decides (SELECT) with its tap; a choice is
        // selected by its first tap and decided by a tap on it once selected.
        public const int KIND_BUTTON = 4;
        public const int KIND_CHOICE = 16;

        internal int kind_;
        internal int marginLeft_;
        internal int marginRight_;
        internal int marginTop_;
        internal int marginBottom_;
        internal bool drag_;
        // A ranged drag maps the touch position inside (dragX_, dragY_, dragW_, dragH_) to one
        // of dragStepsX_ (or dragStepsY_) steps.
        internal int dragX_;
        internal int dragY_;
        internal int dragW_;
        internal int dragH_;
        internal int dragStepsX_;
        internal int dragStepsY_;
        internal int flag_;
        internal int[] extendValues_ = new int[0];

        public static TouchOption Create()
        {
            return new TouchOption();
        }

        public static TouchOption Create(int kind)
        {
            TouchOption option = new TouchOption();
            option.kind_ = kind;
            return option;
        }

        /// <summary>A drag area; moveX and moveY (0 or 1) allow movement on each axis.</summary>
        public static TouchOption Drag(int moveX, int moveY)
        {
            TouchOption option = new TouchOption();
            option.drag_ = true;
            option.dragStepsX_ = moveX;
            option.dragStepsY_ = moveY;
            return option;
        }

        /// <summary>A drag over a range split into steps: the touch picks a step.</summary>
        public static TouchOption Drag(int x, int y, int w, int h, int stepsX, int stepsY)
        {
            TouchOption option = new TouchOption();
            option.drag_ = true;
            option.dragX_ = x;
            option.dragY_ = y;
            option.dragW_ = w;
            option.dragH_ = h;
            option.dragStepsX_ = stepsX;
            option.dragStepsY_ = stepsY;
            return option;
        }

        public TouchOption Margin(int left, int right, int top, int bottom)
        {
            marginLeft_ = left;
            marginRight_ = right;
            marginTop_ = top;
            marginBottom_ = bottom;
            return this;
        }

        public TouchOption Flag(int flag)
        {
            flag_ = flag;
            return this;
        }

        public TouchOption ExtendValues(params int[] values)
        {
            extendValues_ = values;
            return this;
        }
    }
}
