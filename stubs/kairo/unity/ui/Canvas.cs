// Plain stand-in for the framework's canvas: the screen size, the key state of the current frame
// and the two soft-key labels shown.
using kairo.unity.ui.input;

namespace kairo.unity.ui
{
    public class Canvas
    {
        public const int WIDTH = 240;
        // The shop screen is a 24 px top bar, a 330 px shop area and a 53 px bottom bar that
        // overlaps the area's foot: 400 leaves the small black margins the code fills in.
        public const int HEIGHT = 400;

        // A held key repeats after REPEAT_DELAY frames, then every REPEAT_INTERVAL frames.
        private const int REPEAT_DELAY = 15;
        private const int REPEAT_INTERVAL = 3;

        private static Canvas instance_;

        private int state_;
        private int pulse_;
        private int repeat_;
        private int releaseNext_;
        private readonly int[] heldFrames_ = new int[32];
        private string softLabelL_ = "";
        private string softLabelR_ = "";
        private bool linearFilter_;

        public static Canvas GetInstance()
        {
            if (instance_ == null)
            {
                instance_ = new Canvas();
            }
            return instance_;
        }

        public int GetWidth()
        {
            return WIDTH;
        }

        public int GetHeight()
        {
            return HEIGHT;
        }

        /// <summary>Pressed this frame.</summary>
        public bool CheckKeyPulse(int mask)
        {
            return (pulse_ & mask) != 0;
        }

        /// <summary>Pressed this frame, or held long enough to auto-repeat this frame.</summary>
        public bool CheckKeyRepeat(int mask)
        {
            return (repeat_ & mask) != 0;
        }

        /// <summary>Held down.</summary>
        public bool CheckKeyState(int mask)
        {
            return (state_ & mask) != 0;
        }

        /// <summary>A press and release of the keys in mask, seen by this frame.</summary>
        public void KeyClick(int mask)
        {
            state_ |= mask;
            pulse_ |= mask;
            repeat_ |= mask;
            releaseNext_ |= mask;
        }

        /// <summary>
        /// Starts a frame: takes the presses and releases reported to KeyInput since the last
        /// frame. A key released in the same interval it was pressed still counts as held for
        /// this one frame.
        /// </summary>
        public void UpdateKeys()
        {
            state_ &= ~releaseNext_;
            releaseNext_ = 0;
            pulse_ = 0;
            foreach ((int mask, bool down) in KeyInput.Take())
            {
                if (down)
                {
                    pulse_ |= mask & ~state_;
                    state_ |= mask;
                }
                else
                {
                    releaseNext_ |= mask & pulse_;
                    state_ &= ~(mask & ~pulse_);
                }
            }
            repeat_ = pulse_;
            for (int bit = 0; bit < 32; bit++)
            {
                int mask = 1 << bit;
                if ((state_ & mask) == 0 || (pulse_ & mask) != 0)
                {
                    heldFrames_[bit] = 0;
                    continue;
                }
                int held = ++heldFrames_[bit];
                if (held >= REPEAT_DELAY && (held - REPEAT_DELAY) % REPEAT_INTERVAL == 0)
                {
                    repeat_ |= mask;
                }
            }
        }

        public void SetSoftLabel(string left, string right)
        {
            softLabelL_ = left ?? "";
            softLabelR_ = right ?? "";
        }

        public string GetSoftLabelL()
        {
            return softLabelL_;
        }

        public string GetSoftLabelR()
        {
            return softLabelR_;
        }

        public void SetLinearFilterEnable(bool enable)
        {
            linearFilter_ = enable;
        }
    }
}
