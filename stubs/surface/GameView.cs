// Plain stand-in for the framework's game view: the game's screen size and its touch areas.
// While the forms draw, each registers the areas it shows; a tap reported by the engine
// (GameView.Tap) goes, at the start of the next frame, to the last-registered area of the top
// form that lies under it.
using System.Collections.Generic;
using kairo.unity.surface;
using kairo.unity.ui;

namespace surface
{
    public class GameView
    {
        // SELECT: the key a plain area (one given no value) presses, and the one that decides.
        private const int SELECT_KEY_BIT = 20;

        private static GameView instance_;

        private const int KIND_BUTTON = 4;

        private readonly List<TouchComponent> areas_ = new List<TouchComponent>();
        private readonly List<int[]> taps_ = new List<int[]>();
        private FormBase painter_;
        private int paintFrame_;
        // The id of the area pressed and not yet released, or -1.
        private int touchingId_ = -1;

        public static GameView GetInstance()
        {
            if (instance_ == null)
            {
                instance_ = new GameView();
            }
            return instance_;
        }

        public int GetGameWidth()
        {
            return Canvas.WIDTH;
        }

        public int GetGameHeight()
        {
            return Canvas.HEIGHT;
        }

        public int GetWidth()
        {
            return Canvas.GetInstance().GetWidth();
        }

        /// <summary>The stand-in screen has no soft keys at its sides.</summary>
        public int GetSideSoftWidth()
        {
            return 0;
        }

        // ---- touch areas, registered while drawing ----

        public static void AddTouch(Graphics g, int id, int x, int y, int w, int h, int value, TouchOption option)
        {
            GetInstance().Add(id, x + g.GetOriginX(), y + g.GetOriginY(), w, h, value, option);
        }

        public static void AddTouch(Graphics g, int id, int x, int y, int w, int h, int value)
        {
            AddTouch(g, id, x, y, w, h, value, null);
        }

        public static void AddTouch(Graphics g, int id, int x, int y, int w, int h)
        {
            AddTouch(g, id, x, y, w, h, SELECT_KEY_BIT, null);
        }

        /// <summary>An area the size of the sprite's bounding rectangle drawn at (x, y).</summary>
        public static void AddTouch(Graphics g, int id, int x, int y, Seb seb, int frame, int value)
        {
            int[] rect = seb.GetBoundingRect();
            AddTouch(g, id, x + rect[0], y + rect[1], rect[2], rect[3], value, null);
        }

        /// <summary>The whole screen.</summary>
        public static void AddTouch(int value)
        {
            AddTouch(0, value, null);
        }

        /// <summary>The whole screen.</summary>
        public static void AddTouch(int id, int value, TouchOption option)
        {
            GetInstance().Add(id, 0, 0, Canvas.WIDTH, Canvas.HEIGHT, value, option);
        }

        private void Add(int id, int x, int y, int w, int h, int value, TouchOption option)
        {
            TouchComponent area = new TouchComponent();
            area.id = id;
            area.x = x;
            area.y = y;
            area.w = w;
            area.h = h;
            area.value = value;
            area.option = option;
            area.paintFrame = paintFrame_;
            area.owner = painter_;
            areas_.Add(area);
        }

        /// <summary>True while the area with this id is pressed and not yet released.</summary>
        public bool CheckFirstTouch(int id)
        {
            return touchingId_ == id;
        }

        public TouchEffect AddEffect(int type, int x, int y, int frame, TouchComponent component)
        {
            return new TouchEffect(type, x, y, frame, component);
        }

        public TouchEffect AddEffectCommand(int type, int x, int y, int frame, TouchComponent component)
        {
            return new TouchEffect(type, x, y, frame, component);
        }

        // ---- the frame ----

        /// <summary>Engine input: a tap (press and release) at screen position (x, y).</summary>
        public static void Tap(int x, int y)
        {
            GetInstance().taps_.Add(new int[] { x, y });
        }

        /// <summary>A new draw pass: the areas of the last one are dropped.</summary>
        public void BeginPaint()
        {
            areas_.Clear();
            paintFrame_++;
        }

        /// <summary>The form whose Draw registers the next areas.</summary>
        public void SetPainter(FormBase form)
        {
            painter_ = form;
        }

        /// <summary>Hands the taps reported since the last frame to the top form's areas.</summary>
        public void DispatchTouches()
        {
            int[][] taps = taps_.ToArray();
            taps_.Clear();
            foreach (int[] tap in taps)
            {
                FormBase top = FormManager.GetInstance().GetTopForm();
                TouchComponent area = top == null ? null : Find(top, tap[0], tap[1]);
                if (area != null)
                {
                    Touch(top, area, tap[0], tap[1]);
                }
            }
        }

        private TouchComponent Find(FormBase form, int x, int y)
        {
            for (int i = areas_.Count - 1; i >= 0; i--)
            {
                TouchComponent area = areas_[i];
                if (area.owner == form && area.Contains(x, y))
                {
                    return area;
                }
            }
            return null;
        }

        private void Touch(FormBase form, TouchComponent area, int x, int y)
        {
            TouchOption option = area.option;
            if (option != null && option.drag_)
            {
                // A drag area hands the raw press and release to the form.
                touchingId_ = area.id;
                bool pressOpen = form.OnTouchEvent(new TouchEvent(TouchEvent.PRESS, x, y, area));
                touchingId_ = -1;
                bool releaseOpen = form.OnTouchEvent(new TouchEvent(TouchEvent.RELEASE, x, y, area));
                if (pressOpen && releaseOpen && (option.dragW_ > 0 || option.dragH_ > 0))
                {
                    form.SetTouchValue(area.value & unchecked((int)0xFFFF0000), DragStep(option, x, y));
                }
            }
            else
            {
                Dispatch(form, area.value, option == null ? 0 : option.kind_);
            }
            if (option != null)
            {
                foreach (int value in option.extendValues_)
                {
                    Dispatch(form, value, 0);
                }
                // A button (kind 4) that sets a value also decides it, as SELECT does.
                if (option.kind_ == KIND_BUTTON && (area.value & unchecked((int)0xFFFF0000)) != 0)
                {
                    Canvas.GetInstance().KeyClick(1 << SELECT_KEY_BIT);
                }
            }
        }

        /// <summary>The step of a ranged drag under (x, y).</summary>
        private static int DragStep(TouchOption option, int x, int y)
        {
            int steps = option.dragW_ > 0 ? option.dragStepsX_ : option.dragStepsY_;
            int offset = option.dragW_ > 0 ? x - option.dragX_ : y - option.dragY_;
            int size = option.dragW_ > 0 ? option.dragW_ : option.dragH_;
            int step = offset * steps / size;
            return step < 0 ? 0 : (step >= steps ? steps - 1 : step);
        }

        /// <summary>
        /// A value with high bits is set on the form (see TouchOption's kinds); a small value v
        /// presses key 1 &lt;&lt; v.
        /// </summary>
        private static void Dispatch(FormBase form, int value, int kind)
        {
            int type = value & unchecked((int)0xFFFF0000);
            if (type == 0)
            {
                if (value < 32)
                {
                    Canvas.GetInstance().KeyClick(1 << value);
                }
                return;
            }
            int low = value & 0xFFFF;
            if ((kind & TouchOption.KIND_CHOICE) != 0 && form.GetTouchValue(type, low) == low)
            {
                Canvas.GetInstance().KeyClick(1 << SELECT_KEY_BIT);
                return;
            }
            form.SetTouchValue(type, low);
            if ((kind & TouchOption.KIND_BUTTON) != 0)
            {
                Canvas.GetInstance().KeyClick(1 << SELECT_KEY_BIT);
            }
        }
    }
}
