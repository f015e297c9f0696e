// Plain stand-in for the framework's application object. The stand-in screen has one fixed
// orientation: portrait.
namespace kairo.unity.ui
{
    public class IApplication
    {
        public const int ORIENTATION_PORTRAIT = 0;

        private static IApplication current_;

        private int orientation_ = ORIENTATION_PORTRAIT;

        public static IApplication GetCurrentApp()
        {
            if (current_ == null)
            {
                current_ = new IApplication();
            }
            return current_;
        }

        public void ResetOrientation()
        {
            orientation_ = ORIENTATION_PORTRAIT;
        }
    }
}
