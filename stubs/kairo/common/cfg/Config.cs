// Plain stand-in for the framework's build settings: a release build (no debug screens, no
// counters, no debug printing).
namespace kairo.common.cfg
{
    public static class Config
    {
        public static bool DEBUG = false;
        public static bool DEBUG_CMD = false;
        public static bool PRINT = false;
        public static bool COUNT_ENABLE = false;
        public static bool SHOW_FPS = false;
        public static bool SHOW_MEM = false;

        /// <summary>1 is the build that skips the resource download; this is the ordinary one.</summary>
        public static int APPLI_TYPE = 0;

        // Per-frame drawing counters, kept while DEBUG and COUNT_ENABLE are on.
        public static int drawImageCount_;
        public static int drawStringCount_;
        public static int drawShapeCount_;
        public static int drawImageArea_;
        public static int createImageArea_;
    }
}
