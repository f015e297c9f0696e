// Plain stand-in for the framework's device checks. The stand-in device is never rooted.
namespace kairo.unity.form
{
    public class KairoBase
    {
        private static KairoBase instance_;

        public static KairoBase GetInstance()
        {
            if (instance_ == null)
            {
                instance_ = new KairoBase();
            }
            return instance_;
        }

        public bool CheckRoot()
        {
            return false;
        }
    }
}
