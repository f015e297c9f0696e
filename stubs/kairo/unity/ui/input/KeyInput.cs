// Plain stand-in for the framework's key input: the engine (or a test) reports key presses and
// releases here; Canvas takes them at the start of the next frame.
using System.Collections.Generic;

namespace kairo.unity.ui.input
{
    public static class KeyInput
    {
        private static readonly List<(int mask, bool down)> events_ = new List<(int mask, bool down)>();

        public static void Press(int mask)
        {
            events_.Add((mask, true));
        }

        public static void Release(int mask)
        {
            events_.Add((mask, false));
        }

        internal static (int mask, bool down)[] Take()
        {
            (int mask, bool down)[] events = events_.ToArray();
            events_.Clear();
            return events;
        }
    }
}
