// Plain stand-in for java.lang.Runtime: the memory figure the debug readout shows.
using System;

namespace java.lang
{
    public class JRuntime
    {
        private static readonly JRuntime instance_ = new JRuntime();

        private JRuntime()
        {
        }

        public static JRuntime GetRuntime()
        {
            return instance_;
        }

        /// <summary>Bytes the process may still take before the runtime's memory limit.</summary>
        public long FreeMemory()
        {
            GCMemoryInfo info = GC.GetGCMemoryInfo();
            long free = info.TotalAvailableMemoryBytes - GC.GetTotalMemory(false);
            return free < 0 ? 0 : free;
        }
    }
}
