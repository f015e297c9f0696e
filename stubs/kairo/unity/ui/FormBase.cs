// Plain stand-in for the framework's form: one screen or window on the FormManager's stack. It
// keeps its own soft-key labels and the values its touch areas set.
using System.Collections.Generic;
using kairo.unity.surface;

namespace kairo.unity.ui
{
    public class FormBase
    {
        // Touch values of type 0x10000 are keys: the low bits name the key's bit.
        public const int TOUCH_TYPE_KEY = 0x10000;

        private readonly int id_;
        private readonly Dictionary<int, int> touchValues_ = new Dictionary<int, int>();
        private string softLabelL_ = "";
        private string softLabelR_ = "";
        // True while the form is the one in front (between Resume and Suspend or Finish).
        private bool active_;

        public FormBase() : this(0)
        {
        }

        public FormBase(int id)
        {
            id_ = id;
        }

        public int GetId()
        {
            return id_;
        }

        /// <summary>One frame of the form's logic; only the top form is updated.</summary>
        public virtual bool Update()
        {
            return true;
        }

        /// <summary>Each form starts drawing from the screen's top left corner, unclipped.</summary>
        public virtual void Draw(Graphics g)
        {
            g.SetOrigin(0f, 0f);
            g.ClearClip();
        }

        /// <summary>The form comes to the front: its soft labels are shown.</summary>
        public virtual bool Resume()
        {
            active_ = true;
            Canvas.GetInstance().SetSoftLabel(softLabelL_, softLabelR_);
            return true;
        }

        /// <summary>The form is covered by another one, or the application pauses.</summary>
        public virtual void Suspend()
        {
            active_ = false;
        }

        /// <summary>The form leaves the stack for good.</summary>
        public virtual bool Finish()
        {
            active_ = false;
            return true;
        }

        /// <summary>
        /// A raw event on a drag area. Returns false when the form has handled it; true lets the
        /// area's own value act.
        /// </summary>
        public virtual bool OnTouchEvent(TouchEvent e)
        {
            return true;
        }

        public virtual int GetTouchValue(int type, int index)
        {
            int value;
            return touchValues_.TryGetValue(type, out value) ? value : 0;
        }

        /// <summary>A touch area of this form was tapped: type is its value's high bits.</summary>
        public virtual void SetTouchValue(int type, int value)
        {
            if (type == TOUCH_TYPE_KEY)
            {
                Canvas.GetInstance().KeyClick(1 << value);
                return;
            }
            touchValues_[type] = value;
        }

        /// <summary>Names the two soft keys; shown at once while the form is in front.</summary>
        public void SetSoftLabel(string left, string right)
        {
            softLabelL_ = left ?? "";
            softLabelR_ = right ?? "";
            if (active_)
            {
                Canvas.GetInstance().SetSoftLabel(softLabelL_, softLabelR_);
            }
        }
    }
}
