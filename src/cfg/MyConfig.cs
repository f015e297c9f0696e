// The game's own settings, as the release build has them.
namespace cfg
{
    public static class MyConfig
    {
        /// <summary>Screenshot mode hides the debug clock; off.</summary>
        public static bool SCREENSHOT_TAKE = false;

        /// <summary>Debug readout of draw and update times; off.</summary>
        public static bool SHOW_IMG_INFO = false;

        /// <summary>The free-ticket offerwall menu entry; off (no offerwall here).</summary>
        public static bool TAPJOY_ENABLE = false;

        /// <summary>Address shown in the invitation text. This machine; nothing ever contacts it.</summary>
        public static string URL_FRIEND_SERVER = "http://localhost/";

        // Milliseconds the last Draw and Update took, for the debug readout.
        public static long drawTime_;
        public static long updateTime_;
    }
}
